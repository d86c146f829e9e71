/*
 * Runs a three-question multiple-choice activity with four toggles per question and three buttons
 * that play prompt clips. Each answer handler marks its row as picked and records whether the pick
 * equals that row's isAnswer_num. Submit is enabled once all three rows are picked, and it starts
 * a coroutine chain that shows the correct or sorry popup, slides it in, plays a sound and slides
 * it out again. Reveal sets the toggles to the configured answers, and Reset clears the toggles
 * and every flag.
 */
using UnityEngine;
using System.Collections;

public class Activity_0904 : MonoBehaviour {

	//變數部分
	public AudioClip audioclip_01, audioclip_02, audioclip_03;  //儲存音效的欄位，Inspector預設設0
	/// <summary>
	/// Assigned in Start, so a sound button pressed before Start has run would hit a null
	/// reference.
	/// </summary>
	private AudioSource audio;  //儲存Game Object的AudioSource功能
	public AudioClip correctSound, wrongSound;  //儲存音效的欄位，Inspector預設設0
	public GEAnimNGUI SuccessImageAni;  //動畫
	public GameObject SuccessImage;  //驗證成功時跳出的畫面
	/// <summary>
	/// Match flags. Each is true only when the latest pick in its row equals that row's
	/// isAnswer_num, and submit counts as correct only when all three are true.
	/// </summary>
	private bool isAnswer1, isAnswer2, isAnswer3;  //3個按鈕的驗證結果，全部對值才會成為TRUE
	/// <summary>
	/// Picked flags. Any answer handler in the row sets its flag, and only OnButtonReset clears it.
	/// </summary>
	private bool Answer1, Answer2, Answer3;  //3個按鈕是否已經有選取，全部有值才會亮起送出按鈕
	public UIButton submitButton, revealButton, resetButton;  //送出、解答、清除答案按鈕
	//toggles
	public UIToggle button11 , button12 , button13 , button14 ;
	public UIToggle button21 , button22 , button23 , button24 ;
	public UIToggle button31 , button32 , button33 , button34 ;
	/// <summary>
	/// Correct choice per row, counted 1–4 like the toggle suffix: isAnswer_num2 = 4 means button24
	/// and OnButtonAnswer2_4. A value outside 1–4 never matches, and Reveal leaves that row
	/// untouched.
	/// </summary>
	public int isAnswer_num1 = 1 ;  //按鈕1的正確答案 1 = 第1個
	public int isAnswer_num2 = 4 ;  //按鈕2的正確答案 4 = 第4個
	public int isAnswer_num3 = 2 ;  //按鈕3的正確答案 2 = 第2個

	/// <summary>
	/// Awake runs even while this component is disabled, so the enabled check keeps a disabled copy
	/// from changing the shared animation settings.
	/// </summary>
	void Awake(){

		if(enabled){
			GUIAnimSystemNGUI.Instance.m_AutoAnimation = false;//自動動畫
			GUIAnimSystemNGUI.Instance.m_GUISpeed = 5f;//動畫速度
		}
		
		SuccessImage.SetActive(false);
		SuccessImageAni.MoveOut(GUIAnimSystemNGUI.eGUIMove.SelfAndChildren);
	}

	void Start () {
		
		audio = GetComponent<AudioSource> ();

		isAnswer1 = false;
		isAnswer2 = false;
		isAnswer3 = false;
		submitButton.isEnabled = false;  //一開始清空之後就失效
	}

	//函數

	//submit按鈕
	public void OnButtonSubmit(){
			
			//驗證是否符合答案
			if(isAnswer1==true && isAnswer2==true && isAnswer3 ==true) {
				// The answer is correct only if all three rows match. A wrong pick, or a row never
				// picked, takes the retry path.
				Debug.Log ("Correct");
				StartCoroutine(CorrectSuccess());             //符合答案，延遲一下後跳畫面
				
			} else {
				StartCoroutine(Incorrect());                 //不符合，延遲一下後跳畫面
				Debug.Log ("try again !!!!!!");
			}
			// Submit turns itself off after either result. Because the picked flags stay true, the
			// next answer click turns it back on.
			submitButton.isEnabled = false;
		}
		
		/// <summary>
		/// Swaps the sprite and shows the popup at once, waits 0.5 s, then slides it in with the
		/// sound. ExitSuccessImage slides it out 3 s later, about 3.5 s after submit.
		/// </summary>
		IEnumerator CorrectSuccess(){  //答對，延遲一下後跳畫面
			
			SuccessImage.GetComponent<UISprite>().spriteName = "activity_correct";  //暫時這樣寫，先叫出符合現在畫面的圖片
			SuccessImage.SetActive(true);  //除了趴趴熊位置偏移後入場適合，別的版型要另外做
			yield return new WaitForSeconds(0.5f);
			SuccessImageAni.MoveIn(GUIAnimSystemNGUI.eGUIMove.SelfAndChildren);  //動畫
			
			audio.clip = correctSound;  //播放答對聲音
			audio.Play();  //播放答對聲音
			
			StartCoroutine(ExitSuccessImage());  //過一會結束答對畫面
			
		}
		
		IEnumerator ExitSuccessImage(){  //答對和答錯都適用
			yield return new WaitForSeconds(3f);  //WaitForSeconds可調整
			
			SuccessImageAni.MoveOut(GUIAnimSystemNGUI.eGUIMove.SelfAndChildren);  //動畫
		}
		
		IEnumerator Incorrect(){  //答錯，跳畫面
			SuccessImage.GetComponent<UISprite>().spriteName = "activity_popup_sorry";  //暫時這樣寫，先叫出"答錯"畫面的圖片
			SuccessImage.SetActive(true);  //除了趴趴熊位置偏移後入場適合，別的版型要另外做
			yield return new WaitForSeconds(0.5f);
			SuccessImageAni.MoveIn(GUIAnimSystemNGUI.eGUIMove.SelfAndChildren);  //動畫
			
			audio.clip = wrongSound;  //播放答錯聲音
			audio.Play();  //播放答錯聲音
			
			StartCoroutine(ExitFailImage());  //過一會結束答錯畫面
		}
		
		IEnumerator ExitFailImage(){  //答對和答錯都適用
			yield return new WaitForSeconds(3f);  //WaitForSeconds可調整
			
			SuccessImageAni.MoveOut(GUIAnimSystemNGUI.eGUIMove.SelfAndChildren);  //動畫
		}
		
	//按鈕

	//答案揭曉
	public void OnButtonReveal (){
		
		// Each switch turns on the one toggle named by its row's answer and turns the other three
		// off; isAnswer_num2 = 4 gives button21–23 off and button24 on. With no default case, an
		// out-of-range number changes nothing in that row.
		switch (isAnswer_num1) {
		case 1:  button11.Set(true) ; button12.Set(false) ; button13.Set(false) ; button14.Set(false) ; break ;
		case 2:  button11.Set(false) ; button12.Set(true) ; button13.Set(false) ; button14.Set(false) ; break ;
		case 3:  button11.Set(false) ; button12.Set(false) ; button13.Set(true) ; button14.Set(false) ; break ;
		case 4:  button11.Set(false) ; button12.Set(false) ; button13.Set(false) ; button14.Set(true) ; break ;
		}

		switch (isAnswer_num2) {
		case 1:  button21.Set(true) ; button22.Set(false) ; button23.Set(false) ; button24.Set(false) ; break ;
		case 2:  button21.Set(false) ; button22.Set(true) ; button23.Set(false) ; button24.Set(false) ; break ;
		case 3:  button21.Set(false) ; button22.Set(false) ; button23.Set(true) ; button24.Set(false) ; break ;
		case 4:  button21.Set(false) ; button22.Set(false) ; button23.Set(false) ; button24.Set(true) ; break ;
		}

		switch (isAnswer_num3) {
		case 1:  button31.Set(true) ; button32.Set(false) ; button33.Set(false) ; button34.Set(false) ; break ;
		case 2:  button31.Set(false) ; button32.Set(true) ; button33.Set(false) ; button34.Set(false) ; break ;
		case 3:  button31.Set(false) ; button32.Set(false) ; button33.Set(true) ; button34.Set(false) ; break ;
		case 4:  button31.Set(false) ; button32.Set(false) ; button33.Set(false) ; button34.Set(true) ; break ;
		}

		// Only the toggles change here. The picked and match flags keep their values, and submit
		// stays off until the next answer click.
		submitButton.isEnabled = false;
		}
		
		//答案清空
		public void OnButtonReset (){
		
		button11.Set(false);
		button12.Set(false);
		button13.Set(false);
		button14.Set(false);

		button21.Set(false);
		button22.Set(false);
		button23.Set(false);
		button24.Set(false);

		button31.Set(false);
		button32.Set(false);
		button33.Set(false);
		button34.Set(false);

		// Clearing the picked flags means every row must be answered again before submit comes
		// back.
		Answer1 = false;
		Answer2 = false;
		Answer3 = false;
		
		isAnswer1 = false;
		isAnswer2 = false;
		isAnswer3 = false;
		
		submitButton.isEnabled = false;  //清空後沒花色
		}
		
	//四個選項按鈕

		//button1
		public void OnButtonAnswer1_1 (){
			// Each of the twelve answer handlers marks its row picked and enables submit if all
			// three rows are picked. It then clears the row's match flag and sets it only if its
			// choice equals isAnswer_num, so the last click wins: with isAnswer_num1 = 1, clicking
			// 1_1 then 1_3 leaves isAnswer1 false.
			Answer1 = true;
		
			if(Answer1==true && Answer2==true && Answer3 ==true){  //3個is都有值就送出按鈕畫面
				submitButton.isEnabled = true;
			}
			//當初設答案在驗證時比較，增加答案，改成demo時手動點選記錄結果
			isAnswer1 = false;
			if (isAnswer_num1 == 1) { isAnswer1 = true;}
		print ("button A1 : "+isAnswer_num1+", is : "+isAnswer1);
		}

		public void OnButtonAnswer1_2 (){
			Answer1 = true;
		
			if(Answer1==true && Answer2==true && Answer3 ==true){  //3個is都有值就送出按鈕畫面
				submitButton.isEnabled = true;
			}
			//當初的答案在驗證時比較，增加答案，改成demo手動點選記錄結果
			isAnswer1 = false;
			if (isAnswer_num1 == 2) { isAnswer1 = true;}
		}

		public void OnButtonAnswer1_3 (){
			Answer1 = true;
		
			if(Answer1==true && Answer2==true && Answer3 ==true){  //3個is都有值就送出按鈕畫面
				submitButton.isEnabled = true;
			}
			//當初設答案在驗證時比較，增加答案，改成demo時手動點選記錄結果
			isAnswer1 = false;
			if (isAnswer_num1 == 3) { isAnswer1 = true;}
		}

		public void OnButtonAnswer1_4 (){
			Answer1 = true;
		
			if(Answer1==true && Answer2==true && Answer3 ==true){  //3個is都有值就送出按鈕畫面
				submitButton.isEnabled = true;
			}
			//當初設答案在驗證時比較，增加答案，改成demo時手動點選記錄結果
			isAnswer1 = false;
			if (isAnswer_num1 == 4) { isAnswer1 = true;}
		}

		//button2
		public void OnButtonAnswer2_1 (){
			Answer2 = true;
		
			if(Answer1==true && Answer2==true && Answer3 ==true){  //3個is都有值就送出按鈕畫面
				submitButton.isEnabled = true;
			}
			//當初的答案在驗證時比較，增加答案，改成demo手動點選記錄結果
			isAnswer2 = false;
			if (isAnswer_num2 == 1) { isAnswer2 = true;}
		}

		public void OnButtonAnswer2_2 (){
			Answer2 = true;
		
			if(Answer1==true && Answer2==true && Answer3 ==true){  //3個is都有值就送出按鈕畫面
				submitButton.isEnabled = true;
			}
			//當初設答案在驗證時比較，增加答案，改成demo時手動點選記錄結果
			isAnswer2 = false;
			if (isAnswer_num2 == 2) { isAnswer2 = true;}
		}

		public void OnButtonAnswer2_3 (){
			Answer2 = true;
		
			if(Answer1==true && Answer2==true && Answer3 ==true){  //3個is都有值就送出按鈕畫面
				submitButton.isEnabled = true;
			}
			//當初設答案在驗證時比較，增加答案，改成demo時手動點選記錄結果
			isAnswer2 = false;
			if (isAnswer_num2 == 3) { isAnswer2 = true;}
		}

		public void OnButtonAnswer2_4 (){
			Answer2 = true;
		
			if(Answer1==true && Answer2==true && Answer3 ==true){  //3個is都有值就送出按鈕畫面
				submitButton.isEnabled = true;
			}
			//當初設答案在驗證時比較，增加答案，改成demo時手動點選記錄結果
			isAnswer2 = false;
			if (isAnswer_num2 == 4) { isAnswer2 = true;}
		}

		//button3
		public void OnButtonAnswer3_1 (){
			Answer3 = true;
		
			if(Answer1==true && Answer2==true && Answer3 ==true){  //3個is都有值就送出按鈕畫面
				submitButton.isEnabled = true;
			}
			//當初的答案在驗證時比較，增加答案，改成demo手動點選記錄結果
			isAnswer3 = false;
			if (isAnswer_num3 == 1) { isAnswer3 = true;}
		}

		public void OnButtonAnswer3_2 (){
			Answer3 = true;
		
			if(Answer1==true && Answer2==true && Answer3 ==true){  //3個is都有值就送出按鈕畫面
				submitButton.isEnabled = true;
			}
			//當初設答案在驗證時比較，增加答案，改成demo時手動點選記錄結果
			isAnswer3 = false;
			if (isAnswer_num3 == 2) { isAnswer3 = true;}
		}

		public void OnButtonAnswer3_3 (){
			Answer3 = true;
		
			if(Answer1==true && Answer2==true && Answer3 ==true){  //3個is都有值就送出按鈕畫面
				submitButton.isEnabled = true;
			}
			//當初設答案在驗證時比較，增加答案，改成demo時手動點選記錄結果
			isAnswer3 = false;
			if (isAnswer_num3 == 3) { isAnswer3 = true;}
		}

		public void OnButtonAnswer3_4 (){
			Answer3 = true;
		
			if(Answer1==true && Answer2==true && Answer3 ==true){  //3個is都有值就送出按鈕畫面
				submitButton.isEnabled = true;
			}
			//當初設答案在驗證時比較，增加答案，改成demo時手動點選記錄結果
			isAnswer3 = false;
			if (isAnswer_num3 == 4) { isAnswer3 = true;}
		}

	//上方audio button
	public void OnButtonSound1 (){
		// Assigning a new clip and calling Play restarts the shared source, cutting off any
		// feedback sound still playing.
		audio.clip = audioclip_01;
		audio.Play ();
	}

	public void OnButtonSound2 (){
		audio.clip = audioclip_02;
		audio.Play ();
	}

	public void OnButtonSound3 (){
		audio.clip = audioclip_03;
		audio.Play ();
	}
}
