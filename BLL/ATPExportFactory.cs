/*
 * Configures an ATP export by supplying a blue header style, four column headings, rows fetched
 * through an ATPHandle for the given search condition, and each row's cells as produced by the ATP
 * itself.
 */
using System.Collections.Generic;
using ExportConfig.Entity;
using Entity;

namespace BLL
{
    public class ATPExportFactory : ExportAbstractFactory<ATP>
    {
        private ATPHandle handle = new ATPHandle();

        public ATPExportFactory()
        {
            this.HeadFormat = "background-color:Blue";
        }

        public override string[] GetHeads()
        {
            return new string[] 
            { 
                "item",
                "区域", 
                "可用库存",
                "产出"
            };
        }
        public override IEnumerable<ATP> GetEntity(SearchCollection condition)
        {
            // Always yields two rows, and which pair depends only on the first condition's value.
            return handle.GetATP(condition);
        }
        public override string[] GetContent(ATP t)
        {
            return t.GetContent();
        }
    }
}
