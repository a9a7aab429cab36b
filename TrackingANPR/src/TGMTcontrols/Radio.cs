using System;

namespace TGMTcontrols
{
    /// <summary>
    /// A radio choice drawn like DefaultButton: the checked one shows the Active colours and its
    /// border. Checking one unchecks the other Radio controls of the same parent.
    /// </summary>
    public class Radio : DefaultButton
    {
        private bool _checked;

        public event EventHandler CheckedChanged;

        public bool Checked
        {
            get => _checked;
            set
            {
                if (_checked == value) return;
                _checked = value;
                // Siblings are switched off first, so their CheckedChanged already sees this one checked.
                if (value && Parent != null)
                {
                    foreach (object c in Parent.Controls)
                    {
                        if (c is Radio r && r != this) r.Checked = false;
                    }
                }
                Invalidate();
                CheckedChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        protected override bool Lit => _checked || base.Lit;

        protected override bool Outlined => _checked;

        protected override void OnClick(EventArgs e)
        {
            Checked = true;
            base.OnClick(e);
        }
    }
}
