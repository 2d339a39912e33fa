/*
 * Shows a draggable dialog where the user picks a game version from a combo of translated names
 * and confirms or cancels. The caller constructs the window and must call init before showing it,
 * because the constructor leaves the combo empty. init fills the list with the enum values whose
 * names contain "FM". Each selection change stores the chosen enum in the public version field,
 * and OK sets DialogResult to true only when such a value is selected.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media.Animation;
using ZalsaTia.Offsets;

namespace Mini_NORVATEC.windows
{
    /// <summary>
    /// Interaction logic for wnd_SelectFMVersion.xaml
    /// </summary>
    public partial class wnd_SelectFMVersion : Window
    {
        /// <summary>
        /// Set only by the selection handler, so it keeps its enum default until the user picks an
        /// entry.
        /// </summary>
        public FullGameVersions version;
        bool isWSM;

        public bool IsWSM
        {
            get { return isWSM; }
            set { isWSM = value; }
        }

        /// <summary>
        /// Clears isWSM before filling, so an IsWSM value set earlier does not reach fillCombo
        /// through this method and the list holds the "FM" entries.
        /// </summary>
        public void init()
        {
            isWSM = false;
            fillCombo();
        }



        public wnd_SelectFMVersion()
        {
            InitializeComponent();
            
        }

        /// <summary>
        /// Each entry is a KeyValuePair. "Value" shows the translated name, and "Key" makes
        /// SelectedValue the enum value itself, which the OK check and the selection handler rely
        /// on.
        /// </summary>
        void fillCombo()
        {
            cmbVersions.Items.Clear();
            cmbVersions.DisplayMemberPath = "Value";
            cmbVersions.SelectedValuePath = "Key";
 
            foreach (FullGameVersions v in Enum.GetValues(typeof(FullGameVersions)))
            {
                string n = mainFrm.getString(string.Format("/MainWindow/FMVersionSelect/Versions/{0}/@Name", v.ToString()),true);
                // Versions whose translated name comes back empty are left out, so the lookup
                // table also limits which versions appear.
                if (
                    !n.Equals(string.Empty))
                {
                    // The entries are filtered by substring of the enum name. A value whose name
                    // contains "FM" appears when isWSM is false, one containing "WSM" appears when
                    // it is true, and a value matching neither never appears.
                    if (v.ToString().Contains("FM") && !isWSM)
                    {
                        cmbVersions.Items.Add(new KeyValuePair<FullGameVersions, string>(v, n));
                    }
                    else if (v.ToString().Contains("WSM") && isWSM)
                    {
                        cmbVersions.Items.Add(new KeyValuePair<FullGameVersions, string>(v, n));
                    }
                }

            }


        }
        /// <summary>
        /// Calling DragMove on a left-button press that reaches the window lets the user drag it
        /// from any spot not handled by a child control.
        /// </summary>
        protected override void OnMouseLeftButtonDown(MouseButtonEventArgs e)
        {
            base.OnMouseLeftButtonDown(e);
            this.DragMove();
        }

        /// <summary>
        /// Assigning DialogResult closes a window opened with ShowDialog. Pressing OK with nothing
        /// selected closes it as false, like Cancel.
        /// </summary>
        private void btnOk_Click(object sender, RoutedEventArgs e)
        {
            if (this.cmbVersions.SelectedValue != null && this.cmbVersions.SelectedValue is FullGameVersions){
                this.DialogResult = true;
            }else{
                this.DialogResult = false;
            }
        }

        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            this.DialogResult = false;
        }

        private void cmbVersions_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (cmbVersions.SelectedValue != null && cmbVersions.SelectedValue is FullGameVersions){
                this.version = (FullGameVersions)cmbVersions.SelectedValue;
            }
        }
    }
}
