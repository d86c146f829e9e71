// Small replacement for GUI Animator for NGUI (GEAnimNGUI, GUIAnimSystemNGUI): elements slide in and out;
// here each keeps whether it is in or out, and the system keeps its settings. An element that no code has moved
// yet starts in with auto animation on, and out with it off.
using UnityEngine;

public class GUIAnimSystemNGUI
{
	public enum eGUIMove { Self, Children, SelfAndChildren }

	public static readonly GUIAnimSystemNGUI Instance = new GUIAnimSystemNGUI();
	public bool m_AutoAnimation = true;
	public float m_GUISpeed = 1f;
}

public class GEAnimNGUI : MonoBehaviour
{
	internal bool? movedOut;

	void Start()
	{
		if (movedOut == null)
			movedOut = !GUIAnimSystemNGUI.Instance.m_AutoAnimation;
	}

	public void MoveIn() { movedOut = false; }
	public void MoveIn(GUIAnimSystemNGUI.eGUIMove move) { MoveIn(); }
	public void MoveOut() { movedOut = true; }
	public void MoveOut(GUIAnimSystemNGUI.eGUIMove move) { MoveOut(); }
}
