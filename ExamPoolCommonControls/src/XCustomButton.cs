using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ExamPool.Common.Controls
{
  // Описание событий, в которых аргуаменте будет ОДА из кнопок 
  public delegate void XCustomButtonClickHandler(object sender, XCustomButtonClickArgs e);

  /// <summary>
  /// Images are read by position: 0 normal, 1 hover, 2 pressed, 3 released, 4 left after a click.
  /// The mouse handlers read 0 to 2 unconditionally, so at least three images are needed before the
  /// pointer reaches the control.
  /// </summary>
  public class XCustomButton : UserControl
  {
    //Колекционная класс для заранее загруженных картинок
    private IList<Image> imagelist = new List<Image>();

    //Описание событий, в которых аргуаменте будет ОДА из кнопок 
    public event XCustomButtonClickHandler XCustomButtonClick;
    
    //Уникальный ИД для кнопки
    private string _id;
    
    //Атрибут, описывающий текущее состояние
    private bool _clicked;

    private System.Windows.Forms.PictureBox picbox;
    
    //Конвейер для элементов по-умолчанию
    private System.ComponentModel.IContainer components = null;

    //Колекционная класс для КАРТИНОК
    public IList<Image> Images
    {
      get { return imagelist; }
      // Replacing the list does not refresh the shown picture; the new images appear on the next
      // mouse event or Set call.
      set { imagelist = value; }
    }

    //ИД
    public string ID
    {
      get { return _id; }
      // Keeps the control Name equal to the identifier, as the constructor does.
      set { _id = value; this.Name = value; }
    }

    //метод доступа к атрибутому, описывающему состояние
    public bool Clicked
    {
      get { return _clicked; }
      // Nothing here ever clears this flag, so after the first click the leave image keeps showing
      // until a caller sets it back to false.
      set { _clicked = value; }
    }


    //Конструктор
    public XCustomButton()
    {
      InitializeComponent();
    }

    //Конструктор
    //Аргументы
    //обычная картинка
    //картинка во время наведения
    //картинка во время клика
    //их ИД
    public XCustomButton(Image normal, Image over, Image down, string id) : this()
    {
      //вводим картинки в коллекционную класс
      imagelist.Add(normal);
      imagelist.Add(over);
      imagelist.Add(down);

      //вводим ИД
      _id = id;

      //передаем обычную картинку в picturebox
      picbox.Image = imagelist[0];

      //изменяем имя и размер элемента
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
        //вводим картинки в коллекционную класс
        imagelist.Add(up);
    }


    /// <summary>
    /// The leave image lands at index 4, which MouseLeave uses only while Clicked is true.
    /// </summary>
    public XCustomButton(Image normal, Image over, Image down, Image up, Image leave, string id) : this(normal, over, down, up, id)
    {
        //вводим картинки в коллекционную класс
        imagelist.Add(leave);
    }


    //Методы событий, имеющие отношение к данныму классу
    #region UserControl events

    //событие Load для элемента 
    private void XCustomButton_Load(object sender, EventArgs e)
    {
      
    }

    //событие OnMouseOver
    private void picbox_MouseEnter(object sender, EventArgs e)
    {
      //передача овер-картинки в picturebox при событии наведения
      picbox.Image = imagelist[1];
    }

    //событие OnMouseLeave
    private void picbox_MouseLeave(object sender, EventArgs e)
    {
      //передача обычной картинки в picturebox при событии ухода отнаведения
      picbox.Image = (imagelist.Count < 5 || Clicked == false) ? imagelist[0] : imagelist[4];
    }

    //событие OnMouseDown
    private void picbox_MouseDown(object sender, MouseEventArgs e)
    {
      //передача даун-картинки в picturebox при событии нажатия левой кнопки мыши
      picbox.Image = imagelist[2];
    }

    //событие OnMouseUp
    private void picbox_MouseUp(object sender, MouseEventArgs e)
    {
      //передача обычной картинки в picturebox при событии отжатия левой кнопки мыши 
      picbox.Image = (imagelist.Count < 4) ? imagelist[0] : imagelist[3];
    }

    private void picbox_MouseClick(object sender, MouseEventArgs e)
    {
    }

    //OnClick event
    private void picbox_Click(object sender, EventArgs e)
    {
      //меняем атрибут, описывающий состояние
      _clicked = true;
      
      //вызываем событие, то есть клик
      XCustomButtonClickArgs args = new XCustomButtonClickArgs(_id);

      // With no subscribers the event is null, so it is raised only when someone listens.
      if (XCustomButtonClick != null)
      {
        XCustomButtonClick.Invoke(this, args);
      }

    }
    #endregion

    #region Other methods

    //Установка запрашиваемой картинки
    //передается В АРГУМЕНТ ИНДЕКС в КОЛЛЕКЦИОННОЕ ОПИСАНИЕ 
    //КАРТИНОК
    public void Set(int index)
    {
      // An index at or past Count is ignored and the picture stays as it is.
      if (index < imagelist.Count)
      {
        picbox.Image = imagelist[index];
      }
    }

    //Установка обычной картинки после отпускания клавиши мыши
    public void Reset()
    {
      picbox.Image = imagelist[0];
    }

    #endregion

    #region Assistant methods

    //ОФОРМЛЕНИЕ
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
