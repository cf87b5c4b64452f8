/*
 * Holds one equipment item as settable properties: identity, category, make and model, vendor,
 * department details, money values, three type slots, three feature slots, comments and a start
 * time. No member computes or checks anything, and no constructor is declared. Every string field
 * starts as an empty string, both decimals at zero and the start time at DateTime.MinValue.
 */
using System;

namespace Zalvero.DataAccess.Calendar.BaseClasses
{
    public class Equipment
    {
        private string equipID = "";
        private string status = "";
        private string siteNum = "";
        private string category = "";
        private string categoryId = "";
        private string manufacturer = "";
        private string model = "";
        private string serialNumber = "";
        private string vendorName = "";
        /// <summary>
        /// Has no initializer, so it reads DateTime.MinValue until set, unlike the string fields
        /// around it, which start empty.
        /// </summary>
        private System.DateTime startTime;
        private string deptState = "";
        private string deptFDID = "";
        /// <summary>
        /// Decimal rather than double, so money amounts add and compare exactly in base ten; an
        /// unset value reads as 0, the same as a real zero.
        /// </summary>
        private Decimal currentValue;
        private Decimal purchasePrice;
        private string comments = "";
        /// <summary>
        /// The three type slots and three feature slots are separate fields with no ordering rule
        /// between them; nothing moves EquipType2 into EquipType1 when the first is empty.
        /// </summary>
        private string equipType1 = "";
        private string equipType2 = "";
        private string equipType3 = "";
        private string feature1 = "";
        private string feature2 = "";
        private string feature3 = "";

        public string SiteNum
        {
            get { return siteNum; }
            set { siteNum = value; }
        }

        public string Status
        {
            get { return status; }
            set { status = value; }
        }

        public string DeptState
        {
            get { return deptState; }
            set { deptState = value; }
        }

        public string DeptFDID
        {
            get { return deptFDID; }
            set { deptFDID = value; }
        }

        /// <summary>
        /// Declared as decimal while the field uses the Decimal spelling; both name the same type.
        /// </summary>
        public decimal CurrentValue
        {
            get { return currentValue; }
            set { currentValue = value; }
        }

        public decimal PurchasePrice
        {
            get { return purchasePrice; }
            set { purchasePrice = value; }
        }

        public string EquipType1
        {
            get { return equipType1; }
            set { equipType1 = value; }
        }

        public string EquipType2
        {
            get { return equipType2; }
            set { equipType2 = value; }
        }

        public string EquipType3
        {
            get { return equipType3; }
            set { equipType3 = value; }
        }

        public string Feature1
        {
            get { return feature1; }
            set { feature1 = value; }
        }

        public string Feature2
        {
            get { return feature2; }
            set { feature2 = value; }
        }

        public string Feature3
        {
            get { return feature3; }
            set { feature3 = value; }
        }

        public string Comments
        {
            get { return comments; }
            set { comments = value; }
        }

        public string VendorName
        {
            get { return vendorName; }
            set { vendorName = value; }
        }


        public string SerialNumber
        {
            get { return serialNumber; }
            set { serialNumber = value; }
        }

        /// <summary>
        /// Starts as an empty string, so an item built without an id returns "" here rather than
        /// null.
        /// </summary>
        public string EquipID
        {
            get { return equipID; }
            set { equipID = value; }
        }

        public string Model
        {
            get { return model; }
            set { model = value; }
        }

        public string Manufacturer
        {
            get { return manufacturer; }
            set { manufacturer = value; }
        }

        public string Category
        {
            get { return category; }
            set { category = value; }
        }

        public string CategoryId
        {
            get { return categoryId; }
            set { categoryId = value; }
        }

        public DateTime StartTime
        {
            get { return startTime; }
            set { startTime = value; }
        }
    }
}
