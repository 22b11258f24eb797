/*
 * A named group of SysParam entries, read directly by the SysParamGroupViewModel constructor.
 */
using System.Collections.Generic;

namespace DortaDor.Data
{
    public class SysParamGroup
    {
        public string GroupName { get; set; }
        public virtual ICollection<SysParam> SysParams { get; set; }
    }
}
