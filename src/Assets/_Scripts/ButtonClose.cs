/*
 * Destroys this object when its close button is clicked.
 */
using UnityEngine;

public class ButtonClose : MonoBehaviour {

	/// <summary>
	/// 响应按钮，关闭弹窗
	/// </summary>
	public void OnButtonClose() {
        Destroy(gameObject);
	}
}
