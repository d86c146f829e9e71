/*
 * Connects one page's buttons to a shared EBookGameManager. Start finds the scene object named
 * EBookGameManager and caches its component. The audio methods pass that manager a clip path, and
 * the activity methods spawn prefabs from Resources. The audio methods read the cached manager, so
 * they need Start to have run first.
 */
using UnityEngine;
public class page_35_script : MonoBehaviour {
	
	private GameObject GameManagerObj;
	private EBookGameManager ebookGameManager;
	
	// Use this for initialization
	void Start () {
        GameManagerObj = GameObject.Find("EBookGameManager");
        ebookGameManager = GameManagerObj.GetComponent<EBookGameManager>();
	}
	
	public void  cd_audioplay1(){
		// The path is Application.dataPath followed by the manager's cd_path and a file name, so
		// cd_path must hold any separators needed. The next two methods differ only in the file
		// name.
		string path = Application.dataPath + ebookGameManager.cd_path + "114.mp3";
		ebookGameManager.OnShowAudioPlayer(path);
	}	
	public void  cd_audioplay2(){
		string  path =Application.dataPath + ebookGameManager.cd_path + "115.mp3";
		ebookGameManager.OnShowAudioPlayer(path);
	}
	public void  cd_audioplay3(){
		string path = Application.dataPath + ebookGameManager.cd_path + "116.mp3";
		ebookGameManager.OnShowAudioPlayer(path);
	}
    
    public void OnShowActivityPlayer1(int UnitNum)
    {
		// Resources.Load takes a path inside a Resources folder with no file extension.
		// Activity_3501 and 3504_Activity are placed at z 0, and the other two at z 100.
		GameObject LoadPrefabs = Resources.Load("Activity/prefabs/Activity_3501") as GameObject;

		Object.Instantiate(LoadPrefabs, new Vector3(0, -15, 0), Quaternion.identity);        
    }
    
    public void OnShowActivityPlayer2(int UnitNum)
    {
		GameObject LoadPrefabs = Resources.Load("Activity/prefabs/Activity_3502") as GameObject;

		Object.Instantiate(LoadPrefabs, new Vector3(0, -15, 100), Quaternion.identity);        
    }

   public void OnShowActivityPlayer3(int UnitNum)
    {
		GameObject LoadPrefabs = Resources.Load("Activity/prefabs/Activity_3503") as GameObject;

		Object.Instantiate(LoadPrefabs, new Vector3(0, -15, 100), Quaternion.identity);        
    }

    public void OnShowActivityPlayer4(int UnitNum)
    {
		GameObject LoadPrefabs = Resources.Load("Activity/prefabs/3504_Activity") as GameObject;

		Object.Instantiate(LoadPrefabs, new Vector3(0, -15, 0), Quaternion.identity);        
    }
}
