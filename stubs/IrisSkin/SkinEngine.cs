// Stand-in for the commercial skinning library Sunisoft.IrisSkin, which no package registry
// serves. It keeps what unicodeData hands it and draws nothing: forms keep their plain look. It
// checks no serial number and reads no skin file.
using System.Collections.Generic;
using System.Windows.Forms;

namespace Sunisoft.IrisSkin
{
    public class SkinEngine
    {
        private readonly List<Form> forms = new List<Form>();

        public string SerialNumber { get; set; }

        public string SkinFile { get; set; }

        public void AddForm(Form form)
        {
            forms.Add(form);
        }
    }
}
