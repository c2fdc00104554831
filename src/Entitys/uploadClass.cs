using System.Collections.Generic;
using Newtonsoft.Json.Linq;

namespace Entitys
{
    /// <summary>
    /// One DI record as sent in the registry's save request: the udi_di columns plus its
    /// package, storage and clinical rows.
    /// </summary>
    public class uploadClass : udi_di
    {
        public List<JObject> devicePackage { get; set; }
        public List<JObject> deviceStorage { get; set; }
        public List<JObject> deviceClinical { get; set; }
    }
}
