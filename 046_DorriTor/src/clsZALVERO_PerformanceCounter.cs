/*
 * Wraps four Windows performance counters: total processor time, thread count across all
 * processes, thread count of the process instance named Idle, and I/O bytes per second across all
 * processes. The constructor configures each counter and takes one reading from it. After that,
 * each property get takes and returns a fresh reading. The m_ fields only cache the latest value.
 */
using Microsoft.VisualBasic;
using System.Diagnostics;

namespace DorriTor
{
	public class clsZALVERO_PerformanceCounter
	{

		readonly PerformanceCounter _CPUPerformance;
		readonly PerformanceCounter _ThreadPerformance;
		readonly PerformanceCounter _IdleThreads;
		readonly PerformanceCounter _IODataBytesPerSecond;

		float m_CPUUsage;
		float m_NumberOfThreads;
		float m_NumberOfIdleThreads;
		float m_IODataBytesPerSecond;

		public clsZALVERO_PerformanceCounter()
		{
			_CPUPerformance = new PerformanceCounter();
			_ThreadPerformance = new PerformanceCounter();
			_IdleThreads = new PerformanceCounter();
			_IODataBytesPerSecond = new PerformanceCounter();

			PerformanceCounter CPUPRF = _CPUPerformance;
			CPUPRF.CategoryName = "Processor";
			CPUPRF.CounterName = "% Processor Time";
			CPUPRF.InstanceName = "_Total";
			// The first NextValue on a rate counter returns 0, so this reading gives the first
			// GetCPUUsage call an earlier sample to compare against.
			m_CPUUsage = CPUPRF.NextValue();
			// Nulling the local alias leaves the field's counter untouched.
			CPUPRF = null;

			PerformanceCounter treadsPRF = _ThreadPerformance;
			treadsPRF.CategoryName = "Process";
			treadsPRF.CounterName = "Thread Count";
			treadsPRF.InstanceName = "_Total";
			m_NumberOfThreads = treadsPRF.NextValue();
			treadsPRF = null;

			PerformanceCounter idlePRF = _IdleThreads;
			idlePRF.CategoryName = "Process";
			idlePRF.CounterName = "Thread Count";
			idlePRF.InstanceName = "Idle";
			m_NumberOfIdleThreads = idlePRF.NextValue();
			idlePRF = null;

			PerformanceCounter byesPerPRF = _IODataBytesPerSecond;
			byesPerPRF.CategoryName = "Process";
			byesPerPRF.CounterName = "IO Data Bytes/sec";
			byesPerPRF.InstanceName = "_Total";
			// This priming read has the same purpose as the CPU one.
			m_IODataBytesPerSecond = byesPerPRF.NextValue();
			byesPerPRF = null;
		}

		public float GetCPUUsage
		{
			get
			{
				// The value is measured over the interval since the previous NextValue call on
				// this counter.
				m_CPUUsage = _CPUPerformance.NextValue();
				return m_CPUUsage;
			}
		}

		public float GetNumberOfThreads
		{
			get
			{
				m_NumberOfThreads = _ThreadPerformance.NextValue();
				return m_NumberOfThreads;
			}
		}

		public float GetNumberOfIdleThreads
		{
			get
			{
				m_NumberOfIdleThreads = _IdleThreads.NextValue();
				return m_NumberOfIdleThreads;
			}
		}

		public float GetNumberOfBytesPerSecond
		{
			get
			{
				m_IODataBytesPerSecond = _IODataBytesPerSecond.NextValue();
				return m_IODataBytesPerSecond;
			}
		}
	}
}
