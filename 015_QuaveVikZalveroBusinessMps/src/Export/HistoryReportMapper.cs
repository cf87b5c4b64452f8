/*
 * Builds history report objects: one overload returns an empty HistoryReportDTO, and the other
 * copies a History record into a HistoryRecord by matching property names through reflection,
 * wrapping each value in a new instance whose writable Value property receives it.
 */
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Mps.ReportObjects;
using QuaveVik.Zalvero.Mps.ReportObjects.AssignObjects;

namespace QuaveVik.Zalvero.Business.Mps.Export
{
    public static class HistoryReportMapper
    {
        public static HistoryReportDTO MapSubmissionHistoryRecord()
        {
            return new HistoryReportDTO();
        }

        public static HistoryRecord MapSubmissionHistoryRecord(History historyRecordSubmission)
        {
            var historyRecord = new HistoryRecord();

            foreach (var objProperty in historyRecordSubmission.GetType().GetProperties()) {
                foreach (var resultProperty in historyRecord.GetType().GetProperties()) {
                    if (objProperty.Name == resultProperty.Name && resultProperty.PropertyType != typeof(string)) {
                        var value = resultProperty.PropertyType.GetConstructor(new System.Type[0]).Invoke(new object[0]);

                        foreach (var recordItem in resultProperty.PropertyType.GetProperties()) {
                            if (recordItem.CanWrite && recordItem.Name == "Value") {
                                // A null source value becomes "", as in the call mappers.
                                if (objProperty.GetValue(historyRecordSubmission, null) == null) {
                                    recordItem.SetValue(value, "", null);
                                }
                                else {
                                    // Non-null values are copied untrimmed and uncast, so the
                                    // Value property must accept the source property's type, or
                                    // SetValue throws ArgumentException.
                                    recordItem.SetValue(value, objProperty.GetValue(historyRecordSubmission, null), null);
                                }
                            }
                        }
                        resultProperty.SetValue(historyRecord, value, null);
                    }
                }
            }
            return historyRecord;
        }
    }
}
