/*
 * Each frame, sets texture1's inset width to 100 on a 480-wide screen, or else its inset y to 110
 * on a 480-tall screen.
 */
using UnityEngine;

public class ScreenInsetScaler : MonoBehaviour {
	public int  x1;
	public int  y1;
	public GUITexture texture1 ;
		// Use this for initialization
		void Start () {
	
		}
		
		// Update is called once per frame
		void Update () {
				
			if(Screen.width == 480)
			{
				int LeftMargin = 100;
				// Rect is a struct, so the copy is edited and then written back.
				var PixelInset = texture1.pixelInset;
				PixelInset.width = LeftMargin;
				texture1.pixelInset = PixelInset;
			}
			else if (Screen.height == 480)
			{
				int topmargin = 110;
				var PixelInset = texture1.pixelInset;
				PixelInset.y = topmargin;
				texture1.pixelInset = PixelInset;
			}
		
		}
		
		void OnGUI(){
		
		
		}
}
