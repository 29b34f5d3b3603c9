/*
 * Maps orientation values 1 to 8 to rotation angles in degrees, two values per angle, e.g. 5 and 6
 * both give 90. Any other value gives 0.
 */
namespace RentaZa.Utility
{
	public class ImageOrientation
	{
		public static int GetRotation(int orientation){
			switch (orientation) {
			case 1 :  
				return 0;
			case 2 :
				return 0;
			case 3 : 
				return 180;
			case 4 :  
				return 180;
			case 5 : 
				return 90;
			case 6 :  
				return 90;
			case 7 :
				return 270;
			case 8 : 
				return 270; 
			default: return 0;
		}
		}
	}
}
