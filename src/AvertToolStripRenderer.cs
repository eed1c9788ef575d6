/*
 * Draws tool strips with the professional renderer, turning off rounded edges in the parameterless
 * constructor and keeping access-key underlines in item text.
 */
using System.Windows.Forms;

namespace EVLAVEL
{
    class AvertToolStripRenderer : ToolStripProfessionalRenderer
    {
        public AvertToolStripRenderer()
        {
            RoundedEdges = false;
        }

        public AvertToolStripRenderer(ProfessionalColorTable table)
            : base(table)
        {
        }

        protected override void OnRenderItemText(ToolStripItemTextRenderEventArgs e)
        {
            // Clearing HidePrefix makes an ampersand in item text draw as an underlined access
            // key.
            e.TextFormat &= ~TextFormatFlags.HidePrefix;
            base.OnRenderItemText(e);
        }
    }
}
