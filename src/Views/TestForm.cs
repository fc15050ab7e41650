/*
 * Test form that shows every installed application from the shared configuration service in a
 * result list when it is constructed.
 */
#region Using Directives

using System.Collections.Generic;
using System.Windows.Forms;

#endregion

namespace QRun
{
    public partial class TestForm : Form
    {
        public TestForm()
        {
            this.InitializeComponent();
            
            List<MagicWord> apps = ConfigurationService.GetInstance().installedApplications;

            this.backgroundPanel.AutoSize = true;

            resultList1.RenderElements(apps);
        }
    }
}
