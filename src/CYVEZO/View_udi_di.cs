using Entitys;
using System.Collections.Generic;

namespace CYVEZO
{
    /// <summary>
    /// A udi_di row with its review status (udi_di_status) and its packaging tree for the grids.
    /// </summary>
    class View_udi_di : udi_di
    {
        public int status { get; set; }
        public string statustext { get; set; }
        public List<View_udi_di> Childrens { get; set; }
    }
}
