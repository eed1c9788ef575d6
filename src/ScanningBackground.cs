/*
 * Small gray user control holding one picture box, laid out by InitializeComponent.
 */
using System.Windows.Forms;

namespace EVLAVEL {
    public partial class scanningbackground : UserControl {
        public scanningbackground() {
            InitializeComponent();
        }        
    }    
}
