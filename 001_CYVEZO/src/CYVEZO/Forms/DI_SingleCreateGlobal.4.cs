using log4net;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Sunny.UI;
using SunnyUI;
using UDI.Common;
using UDI.DAL;
using UDI.Model;
using UDI.SDK;
using UDI.Task;
using UDI.Utility;
using UDI.Utility.DHUDI;
using UDI.Utility.ServersNew.Service.API;

namespace CYVEZO.Forms
{
    public partial class DI_SingleCreateGlobal : UIForm
    {
        /// <summary>
        /// Takes no arguments and returns nothing, so handlers must fetch fresh data themselves.
        /// </summary>
        public delegate void RefreshDelegate();
    }
}
