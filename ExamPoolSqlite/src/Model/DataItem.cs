/*
 * Pairs a stored value with display text.
 */
using System.Data.SQLite;
using ExamPool.Common;
namespace ExamPool.Sqlite.Model
{
	/// <summary>
	/// 实体类DataItem 的摘要说明
	/// </summary>
	public class DataItem
	{
		public DataItem()
		{
		}



		#region Model

        private string _value;

        public string value
		{
            set { _value = value; }
            get { return _value; }
		}

        private string _text;

        public string text
		{
            set { _text = value; }
            get { return _text; }
		}



		#endregion
		public override string ToString()
		{
			// Returns the display text, not value, so anything that renders the item through
			// ToString shows the text. It returns null when text was never set.
			return _text;
		}
	}

}
