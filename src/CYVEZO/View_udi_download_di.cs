/*
 * Grid row for downloaded device data, holding nested package rows.
 */
using Entitys;
using System.Collections.Generic;
using System.Windows.Forms; 

namespace CYVEZO
{ 
    class View_udi_download_di: udi_download_di
    {
        public List<View_udi_download_di> Childrens { get; set; }
    }
}
