// Stand-in for the Chilkat .NET library: what its SFtp and Zip classes share (unlocking, LastErrorXml).
// The unlock codes are the vendor's licences; this replacement holds none, so UnlockComponent refuses every code
// and each operation then fails with "Component not unlocked", as an unlicensed Chilkat does.
using System;
using System.Security;

namespace Chilkat
{
    public abstract class Component : IDisposable
    {
        private bool _unlocked;

        public string LastErrorXml { get; private set; } = "<ChilkatLog><stack /></ChilkatLog>";

        /// <summary>The last error as text: the message that LastErrorXml carries.</summary>
        public string LastErrorText { get; private set; } = string.Empty;

        public bool VerboseLogging { get; set; }

        public bool UnlockComponent(string unlockCode)
        {
            _unlocked = false;
            return Fail("UnlockComponent: the unlock code is not valid");
        }

        /// <summary>Runs the work when the component is unlocked; an exception becomes LastErrorXml.</summary>
        protected bool Run(Func<bool> work)
        {
            if (!_unlocked)
            {
                return Fail("Component not unlocked");
            }
            try
            {
                return work();
            }
            catch (Exception e)
            {
                return Fail(e.Message);
            }
        }

        protected bool Fail(string message)
        {
            LastErrorText = message;
            LastErrorXml = "<ChilkatLog><stack><error>" + SecurityElement.Escape(message) + "</error></stack></ChilkatLog>";
            return false;
        }

        public virtual void Dispose()
        {
        }
    }
}
