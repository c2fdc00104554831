using HZH_Controls;
using HZH_Controls.Controls;
using Sunny.UI;
using System.Windows.Forms;
using CYVEZO.Utilities;

namespace CYVEZO.Forms
{
    public partial class DI_SingleCreateOrigin : UIForm
    {
        /// <summary>
        /// Takes no arguments and returns nothing, so handlers must fetch fresh data themselves.
        /// </summary>
        public delegate void RefreshDelegate();
    }
}
