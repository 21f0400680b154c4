using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ExamPool.Common.Controls
{
  // –û–ø–∏—Å–∞–Ω–∏–µ —Å–æ–±—ã—Ç–∏–π, –≤ –∫–æ—Ç–æ—Ä—ã—Ö –∞—Ä–≥—É–∞–º–µ–Ω—Ç–µ –±—É–¥–µ—Ç –û–î–ê –∏–∑ –∫–Ω–æ–ø–æ–∫ 
  public delegate void XCustomButtonClickHandler(object sender, XCustomButtonClickArgs e);

  /// <summary>
  /// Images are read by position: 0 normal, 1 hover, 2 pressed, 3 released, 4 left after a click.
  /// The mouse handlers read 0 to 2 unconditionally, so at least three images are needed before the
  /// pointer reaches the control.
  /// </summary>
  public class XCustomButton : UserControl
  {
    //–ö–æ–ª–µ–∫—Ü–∏–æ–Ω–Ω–∞—è –∫–ª–∞—Å—Å –¥–ª—è –∑–∞—Ä–∞–Ω–µ–µ –∑–∞–≥—Ä—É–∂–µ–Ω–Ω—ã—Ö –∫–∞—Ä—Ç–∏–Ω–æ–∫
    private IList<Image> imagelist = new List<Image>();

    //–û–ø–∏—Å–∞–Ω–∏–µ —Å–æ–±—ã—Ç–∏–π, –≤ –∫–æ—Ç–æ—Ä—ã—Ö –∞—Ä–≥—É–∞–º–µ–Ω—Ç–µ –±—É–¥–µ—Ç –û–î–ê –∏–∑ –∫–Ω–æ–ø–æ–∫ 
    public event XCustomButtonClickHandler XCustomButtonClick;
    
    //–£–Ω–∏–∫–∞–ª—å–Ω—ã–π –ò–î –¥–ª—è –∫–Ω–æ–ø–∫–∏
    private string _id;
    
    //–ê—Ç—Ä–∏–±—É—Ç, –æ–ø–∏—Å—ã–≤–∞—é—â–∏–π —Ç–µ–∫—É—â–µ–µ —Å–æ—Å—Ç–æ—è–Ω–∏–µ
    private bool _clicked;

    private System.Windows.Forms.PictureBox picbox;
    
    //–ö–æ–Ω–≤–µ–π–µ—Ä –¥–ª—è —ç–ª–µ–º–µ–Ω—Ç–æ–≤ –ø–æ-—É–º–æ–ª—á–∞–Ω–∏—é
    private System.ComponentModel.IContainer components = null;

    //–ö–æ–ª–µ–∫—Ü–∏–æ–Ω–Ω–∞—è –∫–ª–∞—Å—Å –¥–ª—è –ö–ê–†–¢–ò–ù–û–ö
    public IList<Image> Images
    {
      get { return imagelist; }
      // Replacing the list does not refresh the shown picture; the new images appear on the next
      // mouse event or Set call.
      set { imagelist = value; }
    }

    //–ò–î
    public string ID
    {
      get { return _id; }
      // Keeps the control Name equal to the identifier, as the constructor does.
      set { _id = value; this.Name = value; }
    }

    //–º–µ—Ç–æ–¥ –¥–æ—Å—Ç—É–ø–∞ –∫ –∞—Ç—Ä–∏–±—É—Ç–æ–º—É, –æ–ø–∏—Å—ã–≤–∞—é—â–µ–º—É —Å–æ—Å—Ç–æ—è–Ω–∏–µ
    public bool Clicked
    {
      get { return _clicked; }
      // Nothing here ever clears this flag, so after the first click the leave image keeps showing
      // until a caller sets it back to false.
      set { _clicked = value; }
    }


    //–ö–æ–Ω—Å—Ç—Ä—É–∫—Ç–æ—Ä
    public XCustomButton()
    {
      InitializeComponent();
    }

    //–ö–æ–Ω—Å—Ç—Ä—É–∫—Ç–æ—Ä
    //–ê—Ä–≥—É–º–µ–Ω—Ç—ã
    //–æ–±—ã—á–Ω–∞—è –∫–∞—Ä—Ç–∏–Ω–∫–∞
    //–∫–∞—Ä—Ç–∏–Ω–∫–∞ –≤–æ –≤—Ä–µ–º—è –Ω–∞–≤–µ–¥–µ–Ω–∏—è
    //–∫–∞—Ä—Ç–∏–Ω–∫–∞ –≤–æ –≤—Ä–µ–º—è –∫–ª–∏–∫–∞
    //–∏—Ö –ò–î
    public XCustomButton(Image normal, Image over, Image down, string id) : this()
    {
      //–≤–≤–æ–¥–∏–º –∫–∞—Ä—Ç–∏–Ω–∫–∏ –≤ –∫–æ–ª–ª–µ–∫—Ü–∏–æ–Ω–Ω—É—é –∫–ª–∞—Å—Å
      imagelist.Add(normal);
      imagelist.Add(over);
      imagelist.Add(down);

      //–≤–≤–æ–¥–∏–º –ò–î
      _id = id;

      //–ø–µ—Ä–µ–¥–∞–µ–º –æ–±—ã—á–Ω—É—é –∫–∞—Ä—Ç–∏–Ω–∫—É –≤ picturebox
      picbox.Image = imagelist[0];

      //–∏–∑–º–µ–Ω—è–µ–º –∏–º—è –∏ —Ä–∞–∑–º–µ—Ä —ç–ª–µ–º–µ–Ω—Ç–∞
      this.Size = new Size(imagelist[0].Width, imagelist[0].Height);
      // The size follows the normal image, and the docked picture box fills it.
      this.Name = id;

      _clicked = false;
    }

    /// <summary>
    /// The released image lands at index 3 because the chained constructor has already added three.
    /// </summary>
    public XCustomButton(Image normal, Image over, Image down, Image up, string id) : this(normal, over, down, id)
    {
        //–≤–≤–æ–¥–∏–º –∫–∞—Ä—Ç–∏–Ω–∫–∏ –≤ –∫–æ–ª–ª–µ–∫—Ü–∏–æ–Ω–Ω—É—é –∫–ª–∞—Å—Å
        imagelist.Add(up);
    }


    /// <summary>
    /// The leave image lands at index 4, which MouseLeave uses only while Clicked is true.
    /// </summary>
    public XCustomButton(Image normal, Image over, Image down, Image up, Image leave, string id) : this(normal, over, down, up, id)
    {
        //–≤–≤–æ–¥–∏–º –∫–∞—Ä—Ç–∏–Ω–∫–∏ –≤ –∫–æ–ª–ª–µ–∫—Ü–∏–æ–Ω–Ω—É—é –∫–ª–∞—Å—Å
        imagelist.Add(leave);
    }


    //–ú–µ—Ç–æ–¥—ã —Å–æ–±—ã—Ç–∏–π, –∏–º–µ—é—â–∏–µ –æ—Ç–Ω–æ—à–µ–Ω–∏–µ –∫ –¥–∞–Ω–Ω—ã–º—É –∫–ª–∞—Å—Å—É
    #region UserControl events

    //—Å–æ–±—ã—Ç–∏–µ Load –¥–ª—è —ç–ª–µ–º–µ–Ω—Ç–∞ 
    private void XCustomButton_Load(object sender, EventArgs e)
    {
      
    }

    //—Å–æ–±—ã—Ç–∏–µ OnMouseOver
    private void picbox_MouseEnter(object sender, EventArgs e)
    {
      //–ø–µ—Ä–µ–¥–∞—á–∞ –æ–≤–µ—Ä-–∫–∞—Ä—Ç–∏–Ω–∫–∏ –≤ picturebox –ø—Ä–∏ —Å–æ–±—ã—Ç–∏–∏ –Ω–∞–≤–µ–¥–µ–Ω–∏—è
      picbox.Image = imagelist[1];
    }

    //—Å–æ–±—ã—Ç–∏–µ OnMouseLeave
    private void picbox_MouseLeave(object sender, EventArgs e)
    {
      //–ø–µ—Ä–µ–¥–∞—á–∞ –æ–±—ã—á–Ω–æ–π –∫–∞—Ä—Ç–∏–Ω–∫–∏ –≤ picturebox –ø—Ä–∏ —Å–æ–±—ã—Ç–∏–∏ —É—Ö–æ–¥–∞ –æ—Ç–Ω–∞–≤–µ–¥–µ–Ω–∏—è
      picbox.Image = (imagelist.Count < 5 || Clicked == false) ? imagelist[0] : imagelist[4];
    }

    //—Å–æ–±—ã—Ç–∏–µ OnMouseDown
    private void picbox_MouseDown(object sender, MouseEventArgs e)
    {
      //–ø–µ—Ä–µ–¥–∞—á–∞ –¥–∞—É–Ω-–∫–∞—Ä—Ç–∏–Ω–∫–∏ –≤ picturebox –ø—Ä–∏ —Å–æ–±—ã—Ç–∏–∏ –Ω–∞–∂–∞—Ç–∏—è –ª–µ–≤–æ–π –∫–Ω–æ–ø–∫–∏ –º—ã—à–∏
      picbox.Image = imagelist[2];
    }

    //—Å–æ–±—ã—Ç–∏–µ OnMouseUp
    private void picbox_MouseUp(object sender, MouseEventArgs e)
    {
      //–ø–µ—Ä–µ–¥–∞—á–∞ –æ–±—ã—á–Ω–æ–π –∫–∞—Ä—Ç–∏–Ω–∫–∏ –≤ picturebox –ø—Ä–∏ —Å–æ–±—ã—Ç–∏–∏ –æ—Ç–∂–∞—Ç–∏—è –ª–µ–≤–æ–π –∫–Ω–æ–ø–∫–∏ –º—ã—à–∏ 
      picbox.Image = (imagelist.Count < 4) ? imagelist[0] : imagelist[3];
    }

    private void picbox_MouseClick(object sender, MouseEventArgs e)
    {
    }

    //OnClick event
    private void picbox_Click(object sender, EventArgs e)
    {
      //–º–µ–Ω—è–µ–º –∞—Ç—Ä–∏–±—É—Ç, –æ–ø–∏—Å—ã–≤–∞—é—â–∏–π —Å–æ—Å—Ç–æ—è–Ω–∏–µ
      _clicked = true;
      
      //–≤—ã–∑—ã–≤–∞–µ–º —Å–æ–±—ã—Ç–∏–µ, —Ç–æ –µ—Å—Ç—å –∫–ª–∏–∫
      XCustomButtonClickArgs args = new XCustomButtonClickArgs(_id);

      // With no subscribers the event is null, so it is raised only when someone listens.
      if (XCustomButtonClick != null)
      {
        XCustomButtonClick.Invoke(this, args);
      }

    }
    #endregion

    #region Other methods

    //–£—Å—Ç–∞–Ω–æ–≤–∫–∞ –∑–∞–ø—Ä–∞—à–∏–≤–∞–µ–º–æ–π –∫–∞—Ä—Ç–∏–Ω–∫–∏
    //–ø–µ—Ä–µ–¥–∞–µ—Ç—Å—è –í –ê–†–ì–£–ú–ï–ù–¢ –ò–ù–î–ï–ö–° –≤ –ö–û–õ–õ–ï–ö–¶–ò–û–ù–ù–û–ï –û–ü–ò–°–ê–ù–ò–ï 
    //–ö–ê–†–¢–ò–ù–û–ö
    public void Set(int index)
    {
      // An index at or past Count is ignored and the picture stays as it is.
      if (index < imagelist.Count)
      {
        picbox.Image = imagelist[index];
      }
    }

    //–£—Å—Ç–∞–Ω–æ–≤–∫–∞ –æ–±—ã—á–Ω–æ–π –∫–∞—Ä—Ç–∏–Ω–∫–∏ –ø–æ—Å–ª–µ –æ—Ç–ø—É—Å–∫–∞–Ω–∏—è –∫–ª–∞–≤–∏—à–∏ –º—ã—à–∏
    public void Reset()
    {
      picbox.Image = imagelist[0];
    }

    #endregion

    #region Assistant methods

    //–û–§–û–†–ú–õ–ï–ù–ò–ï
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
      this.picbox = new System.Windows.Forms.PictureBox();
      ((System.ComponentModel.ISupportInitialize)(this.picbox)).BeginInit();
      this.SuspendLayout();
      // 
      // picbox
      // 
      this.picbox.Dock = System.Windows.Forms.DockStyle.Fill;
      this.picbox.Location = new System.Drawing.Point(0, 0);
      this.picbox.Name = "picbox";
      this.picbox.Size = new System.Drawing.Size(120, 40);
      this.picbox.TabIndex = 0;
      this.picbox.TabStop = false;
      this.picbox.MouseLeave += new System.EventHandler(this.picbox_MouseLeave);
      this.picbox.Click += new System.EventHandler(this.picbox_Click);
      this.picbox.MouseClick += new System.Windows.Forms.MouseEventHandler(this.picbox_MouseClick);
      this.picbox.MouseDown += new System.Windows.Forms.MouseEventHandler(this.picbox_MouseDown);
      this.picbox.MouseUp += new System.Windows.Forms.MouseEventHandler(this.picbox_MouseUp);
      this.picbox.MouseEnter += new System.EventHandler(this.picbox_MouseEnter);
      // 
      // XCustomButton
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.picbox);
      this.Name = "XCustomButton";
      this.Size = new System.Drawing.Size(120, 40);
      this.Load += new System.EventHandler(this.XCustomButton_Load);
      ((System.ComponentModel.ISupportInitialize)(this.picbox)).EndInit();
      this.ResumeLayout(false);

    }
    #endregion
  }
}
