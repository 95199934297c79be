/*
 * Turns on the game objects of every button, sprite and text assigned to this list item; nothing
 * here turns them off.
 */
using UnityEngine;

public class ScrollListItem_Script : MonoBehaviour {
	#region CustomValuable
	/// <summary>
	/// Object_On reads each array's Length, so none of the three arrays may be null.
	/// </summary>
	public UIButton[] Add_Button;
	public PackedSprite[] Add_Img;
	public SpriteText[] Add_Text;
	#endregion

	#region Method
	/// <summary>
	/// わたしのオブジェクトを表示
	/// </summary>
	public void Object_On() {
		/// ボタン
		for (int i = 0; i < Add_Button.Length; i++) {
			Add_Button[i].gameObject.SetActive(true);
		}
		/// イメージ
		for (int i = 0; i < Add_Img.Length; i++) {
			Add_Img[i].gameObject.SetActive(true);
		}
		/// テキスト
		for (int i = 0; i < Add_Text.Length; i++) {
			Add_Text[i].gameObject.SetActive(true);
		}
	}
	#endregion
}
