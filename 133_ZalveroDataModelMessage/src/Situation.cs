/*
 * Holds a situation's description, ID and three flags: active, automatic and exclusive.
 */
namespace Zalvero.DataModel.Message
{
    public class Situation
    {
        /// <summary>
        /// Unlike the other types in this namespace, the strings here have no initializer, so
        /// Description and ID return null until set. The three flags start false.
        /// </summary>
        private string description;

        private string id;

        private bool isActive;

        private bool isAutomatic;

        private bool isExclusive;

        public string Description
        {
            get
            {
                return this.description;
            }
            set
            {
                this.description = value;
            }
        }
        
        public string ID
        {
            get
            {
                return this.id;
            }
            set
            {
                this.id = value;
            }
        }
        
        public bool IsActive
        {
            get
            {
                return this.isActive;
            }
            set
            {
                this.isActive = value;
            }
        }
        
        /// <summary>
        /// Not tied to NewPageParameters.IsSituationAutomatic or to any other member; each flag is
        /// set on its own.
        /// </summary>
        public bool IsAutomatic
        {
            get
            {
                return this.isAutomatic;
            }
            set
            {
                this.isAutomatic = value;
            }
        }
        
        public bool IsExclusive
        {
            get
            {
                return this.isExclusive;
            }
            set
            {
                this.isExclusive = value;
            }
        }
    }
}
