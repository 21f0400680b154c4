using System;

namespace ExamPool.Common.Controls
{
    /// <summary>
    /// Carries the id of the XCustomButton that was clicked.
    /// </summary>
    public class XCustomButtonClickArgs : EventArgs
    {
        private string _buttonId;

        public XCustomButtonClickArgs(string id)
        {
            this._buttonId = id;
        }

        public string ButtonId
        {
            get { return this._buttonId; }
        }
    }

    public delegate void XToolBarButtonClickHandler(object sender, XToolBarButtonClickArgs e);

    /// <summary>
    /// Carries the id of the XToolBarButton that was clicked.
    /// </summary>
    public class XToolBarButtonClickArgs : EventArgs
    {
        private string _buttonId;

        public XToolBarButtonClickArgs(string id)
        {
            this._buttonId = id;
        }

        public string ButtonId
        {
            get { return this._buttonId; }
        }
    }
}
