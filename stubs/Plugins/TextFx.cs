// Small replacement for TextFx (animated text for NGUI): the text and its animation manager.
using UnityEngine;

namespace TextFx
{
	public class TextFxNGUI : MonoBehaviour
	{
		public string text = "";
		public readonly TextFxAnimationManager AnimationManager = new TextFxAnimationManager();
	}

	public class TextFxAnimationManager
	{
		internal bool playing;

		public void ResetAnimation() { playing = false; }
		public void PlayAnimation(float delay, int animationIndex) { playing = true; }
	}
}
