/*
 * Holds two shared scale images, and each setter disposes the previous image before storing the
 * new one, so an image must not be used once it has been replaced.
 */
using System.Drawing;

namespace Win
{
	public class ImageCache
	{
		private static Image _verticalScale;
	    private static Image _horizontalScale;

	    public static Image VerticalScale
		{
			get { return _verticalScale; }
		    set 
			{
				if(_verticalScale != null)
				{
					_verticalScale.Dispose();
				}
				_verticalScale = value;
			}
		}

        public static Image HorizontalScale
		{
			get { return _horizontalScale; }
		    set
		    {
		        if (_horizontalScale != null)
		        {
		            _horizontalScale.Dispose();
		        }
		        _horizontalScale = value;
		    }
		}
	}
}
