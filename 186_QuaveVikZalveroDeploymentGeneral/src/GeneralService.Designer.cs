namespace QuaveVik.Zalvero.Deployment.GeneralService
{
    partial class GeneralService
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
    }
}
