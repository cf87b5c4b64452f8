/*
 * Holds five independent yes/no permission flags for mobile features, each a plain read/write
 * property over its own field, with no logic linking them.
 */
namespace QuaveVik.Zalvero.AVL.Tools.Utility
{

    /// <summary>
    /// Holds data relevant to permissions for Mobile systems
    /// </summary>
    public class SecMobile
    {
        /// <summary>
        /// No constructor sets these flags, so each starts false until a caller assigns it.
        /// </summary>
        private bool _setUpAVL;
        public bool SetUpAVL
        {
            get { return _setUpAVL; }
            set { _setUpAVL = value; }
        }
        private bool _viewMobileMap;
        public bool ViewMobileMap
        {
            get { return _viewMobileMap; }
            set { _viewMobileMap = value; }
        }
        private bool _shutDownAVL;
        public bool ShutDownAVL
        {
            get { return _shutDownAVL; }
            set { _shutDownAVL = value; }
        }
        private bool _configureMobileMap;
        public bool ConfigureMobileMap
        {
            get { return _configureMobileMap; }
            set{ _configureMobileMap= value; }
        }
        private bool _avlLoggingTracing;
        public bool AVLLoggingTracing
        {
            get { return _avlLoggingTracing; }
            set { _avlLoggingTracing = value; }
        }
    }
}
