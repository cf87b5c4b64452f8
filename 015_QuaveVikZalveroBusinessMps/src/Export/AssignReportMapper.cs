/*
 * Converts a flat Assign object into the report's AssignRecord by reflection, wrapping each
 * same-named value in a small object whose Value property holds it. The parameterless overload
 * just supplies an empty AssignReportDTO.
 */
using System;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Mps.ReportObjects;

namespace QuaveVik.Zalvero.Business.Mps.Export
{
    /// <summary>
    /// Maps assign records to report objects.
    /// </summary>
    public static class AssignReportMapper
    {

        /// <summary>
        /// AssignReportExtractor uses this as the starting DTO for every request, delete or not.
        /// </summary>
        public static AssignReportDTO MapSubmissionAssignRecord()
        {
            AssignReportDTO assignReport = new AssignReportDTO();
            return assignReport;
        }

        /// <summary>
        /// Copies each matching property of the assign record into the Value of the report record's property.
        /// </summary>
        /// <param name="assignRecordSubmission"></param>
        /// <returns></returns>
        public static QuaveVik.Zalvero.Mps.ReportObjects.AssignObjects.AssignRecord MapSubmissionAssignRecord(QuaveVik.Zalvero.Common.Objects.Assign assignRecordSubmission)
        {
            QuaveVik.Zalvero.Mps.ReportObjects.AssignObjects.AssignRecord newAssignRecord = new QuaveVik.Zalvero.Mps.ReportObjects.AssignObjects.AssignRecord();

            // Every source property is compared with every target property by exact,
            // case-sensitive name, so the cost grows with the product of the two property counts.
            foreach (System.Reflection.PropertyInfo source in assignRecordSubmission.GetType().GetProperties())
            {
                foreach (System.Reflection.PropertyInfo target in newAssignRecord.GetType().GetProperties())
                {
                    // String-typed target properties are skipped. Each matched target type must
                    // have a public parameterless constructor and a writable Value property that
                    // accepts the source value.
                    if (source.Name == target.Name && target.PropertyType != typeof(System.String))
                    {
                        object targetPropertyObject = target.PropertyType.GetConstructor(Type.EmptyTypes).Invoke(new object[] { });

                        foreach (System.Reflection.PropertyInfo targetPropertyObjectProperty in target.PropertyType.GetProperties())
                        {
                            if (targetPropertyObjectProperty.CanWrite && targetPropertyObjectProperty.Name == "Value")
                            {
                                // A null source value becomes an empty string. For example, a
                                // matched property holding null yields a wrapper whose Value is
                                // "", while one holding "A12" yields Value "A12".
                                if (source.GetValue(assignRecordSubmission, null) == null)
                                {
                                    targetPropertyObjectProperty.SetValue(targetPropertyObject, "", null);
                                }
                                else
                                {
                                    targetPropertyObjectProperty.SetValue(targetPropertyObject, source.GetValue(assignRecordSubmission, null), null);
                                }
                            }
                        }

                        target.SetValue(newAssignRecord, targetPropertyObject, null);
                    }
                }
            }

            return newAssignRecord;
        }
    }
}
