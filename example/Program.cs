/*
 * Starts the Windows Forms example with visual styles and GDI text rendering, then runs Form1
 * until it closes.
 */
using System;
using System.Windows.Forms;
using ExampleStillImageGUI_c_sharp;

namespace example {
    
    static class Program {

        [MTAThread]
        static void Main() {
            
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            
            Application.Run(new Form1());
        }
    }
}
