/*
 * Holds a Texter together with either a TextMetric or a TextModel, on a control created with
 * SetCanGoHot(false). The two are exclusive: setting a metric drops the model, setting a model
 * drops the metric, and clearing the model restores an empty NullTextMetric.
 */
namespace quavono
{
	/// <summary>
	/// Summary description for TextControl.
	/// </summary>
	public class TextControl : quavono.Control
	{
		private quavono.Texter _Texter;
		private quavono.TextMetric _TextMetric;
		private quavono.TextModel _TextModel;

		public TextControl(quavono.Texter aTexter)
		{
			_TextMetric = new quavono.NullTextMetric();

			_Texter = aTexter;

			Colorizer.Colors = new XPThemeTextControlColors();

			SetCanGoHot(false);
		}

		#region Properties
		public quavono.TextControlColors Colors
		{
			get {return (quavono.TextControlColors)Colorizer.Colors;}
			set {Colorizer.Colors = value;}
		}
		public quavono.Texter Texter
		{
			get
			{
				return _Texter;
			}
		}
		public quavono.TextMetric TextMetric
		{
			get
			{
				return _TextMetric;
			}
			set
			{
				_TextMetric = value;
				_TextModel = null;
			}
		}
		public quavono.TextModel TextModel
		{
			get
			{
				return _TextModel;
			}
			set
			{
				_TextModel = value;
				_TextMetric = value == null ? new quavono.NullTextMetric() : null;
			}
		}
		#endregion
	}
}
