// Stand-in for the DevExpress wizard (WizardControl and its pages) on System.Windows.Forms:
// a page caption on top, the selected page in the middle, Previous/Next/Cancel at the bottom.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.XtraWizard
{
    public enum WizardStyle { Wizard97, WizardAero }

    public class BaseWizardPage : Panel { }
    public class WizardPage : BaseWizardPage { }
    public class WelcomeWizardPage : BaseWizardPage { }
    public class CompletionWizardPage : BaseWizardPage { }

    public class WizardCommandButtonClickEventArgs : EventArgs
    {
        public WizardCommandButtonClickEventArgs(BaseWizardPage page) { Page = page; }
        public BaseWizardPage Page { get; }
        public bool Handled { get; set; }
    }

    public delegate void WizardCommandButtonClickEventHandler(object sender, WizardCommandButtonClickEventArgs e);

    public class WizardControl : Control, ISupportInitialize
    {
        private readonly Label _baslik = new Label { Dock = DockStyle.Top, Height = 40, Font = new Font("Tahoma", 14F, FontStyle.Bold) };
        private readonly FlowLayoutPanel _butonlar = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 44, FlowDirection = FlowDirection.RightToLeft };
        private readonly Button _iptal = new Button { AutoSize = true };
        private readonly Button _ileri = new Button { AutoSize = true };
        private readonly Button _geri = new Button { AutoSize = true };
        private int _sayfa;

        public WizardControl()
        {
            _butonlar.Controls.AddRange(new Control[] { _iptal, _ileri, _geri });
            Controls.Add(_baslik);
            Controls.Add(_butonlar);
            _ileri.Click += (s, e) => Ileri();
            _geri.Click += (s, e) => Geri();
            _iptal.Click += (s, e) => FindForm()?.Close();
        }

        public List<BaseWizardPage> Pages { get; } = new List<BaseWizardPage>();
        public string CancelText { get; set; } = "Cancel";
        public string FinishText { get; set; } = "Finish";
        public string HelpText { get; set; }
        public string NextText { get; set; } = "Next >";
        public string PreviousText { get; set; } = "< Back";
        /// <summary>
        /// HelpText and WizardStyle are only stored. No Help button appears and the layout is the
        /// same for both styles, unlike DevExpress.
        /// </summary>
        public WizardStyle WizardStyle { get; set; }

        public event WizardCommandButtonClickEventHandler NextClick;
        public event WizardCommandButtonClickEventHandler PrevClick;

        public BaseWizardPage SelectedPage { get { return Pages.Count == 0 ? null : Pages[_sayfa]; } }

        public void BeginInit() { }
        public void EndInit() { Goster(); }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            if (e.Control is BaseWizardPage)
            {
                e.Control.Dock = DockStyle.Fill;
                e.Control.BringToFront();
            }
        }

        private void Ileri()
        {
            var args = new WizardCommandButtonClickEventArgs(SelectedPage);
            NextClick?.Invoke(this, args);
            if (args.Handled) return;
            if (_sayfa == Pages.Count - 1)
                FindForm()?.Close();
            else
            {
                _sayfa++;
                Goster();
            }
        }

        private void Geri()
        {
            var args = new WizardCommandButtonClickEventArgs(SelectedPage);
            PrevClick?.Invoke(this, args);
            if (args.Handled || _sayfa == 0) return;
            _sayfa--;
            Goster();
        }

        private void Goster()
        {
            for (int i = 0; i < Pages.Count; i++)
                Pages[i].Visible = i == _sayfa;
            _baslik.Text = SelectedPage?.Text;
            // Button captions are refreshed only here, at EndInit and on page changes, so setting
            // NextText or FinishText later shows only once the page moves. DevExpress applies them
            // at once.
            _iptal.Text = CancelText;
            _geri.Text = PreviousText;
            _geri.Enabled = _sayfa > 0;
            _ileri.Text = _sayfa == Pages.Count - 1 ? FinishText : NextText;
        }
    }
}
