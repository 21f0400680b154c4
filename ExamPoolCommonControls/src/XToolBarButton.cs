/*
 * A flat, borderless, transparent button that swaps its Image among a list of state images as the
 * mouse moves over and presses it, and raises its own click event carrying a string identifier.
 * The mouse handlers read the list by position: 0 when idle, 1 on hover and 2 while pressed. A
 * press sets a clicked flag. When a fourth image exists, that flag stops hover and leave from
 * replacing the shown image until Reset clears it. Set lets callers show any listed image and
 * marks the button clicked.
 */
namespace ExamPool.Common.Controls
{
    #region Using Directives

    using System;
    using System.Windows.Forms;
    using System.Drawing.Design;
    using System.Drawing;
    using System.Collections.Generic;

    #endregion

    [Serializable]
    public class XToolBarButton : Button
    {
        public event XToolBarButtonClickHandler XToolBarButtonClick;

        /// <summary>
        /// The mouse handlers index this list directly, so it needs at least three images before
        /// the pointer interacts with the button.
        /// </summary>
        private IList<Image> imagelist = new List<Image>();

        private System.ComponentModel.IContainer components = null;

        public XToolBarButton()
        {
            this.InitializeComponent();
        }

        public XToolBarButton(System.ComponentModel.IContainer container)
        {
            container.Add(this);
            this.InitializeComponent();
        }

        /// <summary>
        /// Sizes the button to the first image, so a 24x24 normal image yields a 24x24 button, and
        /// reuses id as the control Name.
        /// </summary>
        public XToolBarButton(System.Drawing.Image normal,
                              System.Drawing.Image over,
                              System.Drawing.Image down,
                              string id)
        {
            this.imagelist.Add(normal);
            this.imagelist.Add(over);
            this.imagelist.Add(down);
            this._id = id;
            this._clicked = false;

            this.FlatStyle = FlatStyle.Flat;
            this.FlatAppearance.BorderSize = 0;
            this.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;

            this.Image = imagelist[0];
            this.Size = new Size(imagelist[0].Width, imagelist[0].Height);
            this.BackColor = System.Drawing.Color.Transparent;

            this.Name = id;

            this.InitializeComponent();
        }

        /// <summary>
        /// The extra image is appended after the chained constructor has added three, so it lands
        /// at index 3.
        /// </summary>
        public XToolBarButton(System.Drawing.Image normal,
                              System.Drawing.Image over,
                              System.Drawing.Image down,
                              System.Drawing.Image up,
                              string id)
            : this(normal, over, down, id)
        {
            this.imagelist.Add(up);
        }

        public IList<Image> Images
        {
            get
            {
                return this.imagelist;
            }
            set
            {
                this.imagelist = value;
            }
        }

        /// <summary>
        /// Set by a press or by Set, and cleared only by Reset.
        /// </summary>
        private bool _clicked;

        private string _id;

        public string ID
        {
            get
            {
                return this._id;
            }
            set
            {
                this._id = value;
            }
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            base.OnMouseEnter(e);
            // With exactly four images and the button clicked, the hover image is skipped so the
            // current image stays. With three images, hover always replaces it.
            if (imagelist.Count == 4 && _clicked)
            { }
            else
                this.Image = this.imagelist[1];
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);

            // This tests for at least four images, whereas enter tests for exactly four. With five
            // images and the button clicked, enter still switches to hover but leave keeps it.
            if (!(imagelist.Count >= 4 && _clicked))
                this.Image = this.imagelist[0];
        }

        protected override void OnMouseDown(MouseEventArgs mevent)
        {
            base.OnMouseDown(mevent);

            this.Image = this.imagelist[2];
            _clicked = true;
        }

        protected override void OnMouseUp(MouseEventArgs mevent)
        {
            base.OnMouseUp(mevent);
        }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            // The args are built even when nothing is subscribed, and they carry the current ID
            // value.
            XToolBarButtonClickArgs args = new XToolBarButtonClickArgs(this._id);
            if (XToolBarButtonClick != null)
                this.XToolBarButtonClick(this, args);
        }

        public void Reset()
        {
            _clicked = false;
            this.Image = this.imagelist[0];
        }

        public void Set(int index)
        {
            // An index at or beyond Count is ignored, leaving both the flag and the image
            // unchanged.
            if (index < this.imagelist.Count)
            {
                _clicked = true;
                this.Image = this.imagelist[index];
            }
        }

        protected override void Dispose(bool disposing)
        {
            // components is created in InitializeComponent, which every constructor calls.
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
    }
}
