using UnityEngine;

/// <summary>
/// Chooses which subtitle line of a song to show for a playback fraction from 0 to 1. Start divides
/// each line's start time and the two interlude bounds by song_length, which puts them on the same
/// scale as SongPlayer's progress bar. OnValueChange finds the interval the fraction falls in and
/// calls the matching Show_Script method, which sets the label text and the background sprite.
/// Interludes override that with the blank, no-script look. Up to sixteen lines are supported, and
/// unused slots keep their default start of 1000.
/// </summary>
public class SongScriptTime : MonoBehaviour {

    public UILabel scriptLabel;
    public UISprite scriptBG;

    public string script_01 = "", script_02 = "", script_03 = "", script_04 = "", script_05 = "", script_06 = "", script_07 = "", script_08 = "", script_09 = "", script_10 = "", script_11 = "", script_12 = "", script_13 = "", script_14 = "", script_15 = "", script_16 = "";

    public float start_time, interludeStartTime, interludeEndTime, interludeStartTime2, interludeEndTime2;
    public float script_start_01 = 1000.0f, script_start_02 = 1000.0f, script_start_03 = 1000.0f, script_start_04 = 1000.0f, script_start_05 = 1000.0f, script_start_06 = 1000.0f, script_start_07 = 1000.0f, script_start_08 = 1000.0f, script_start_09 = 1000.0f, script_start_10 = 1000.0f, script_start_11 = 1000.0f, script_start_12 = 1000.0f, script_start_13 = 1000.0f, script_start_14 = 1000.0f, script_start_15 = 1000.0f, script_start_16 = 1000.0f;

    private float script_time_01;
    private float script_time_02;
    private float script_time_03;
    private float script_time_04;
    private float script_time_05;
    private float script_time_06;
    private float script_time_07;
    private float script_time_08;
    private float script_time_09;
    private float script_time_10;
    private float script_time_11;
    private float script_time_12;
    private float script_time_13;
    private float script_time_14;
    private float script_time_15;
    private float script_time_16;
    private float start_interlude, end_interlude;
    private float start_interlude2, end_interlude2;

    /// <summary>
    /// With the default of 1, the times in Start are left unscaled when this is not set.
    /// </summary>
    public float song_length = 1.0f;
    
	void Start () {
        script_time_01 = script_start_01/song_length;
        script_time_02 = script_start_02/song_length;
        script_time_03 = script_start_03/song_length;
        script_time_04 = script_start_04/song_length;
        script_time_05 = script_start_05/song_length;
        script_time_06 = script_start_06/song_length;
        script_time_07 = script_start_07/song_length;
        script_time_08 = script_start_08/song_length;
        script_time_09 = script_start_09/song_length;
        script_time_10 = script_start_10/song_length;
        script_time_11 = script_start_11/song_length;
        script_time_12 = script_start_12/song_length;
        script_time_13 = script_start_13/song_length;
        script_time_14 = script_start_14/song_length;
        script_time_15 = script_start_15/song_length;
        script_time_16 = script_start_16/song_length;

        // If left at 0, an interlude's start and end are both 0; value > 0 && value < 0 never
        // holds, so nothing is blanked.
        start_interlude = interludeStartTime/song_length;
        end_interlude = interludeEndTime/song_length;
        start_interlude2 = interludeStartTime2/song_length;
        end_interlude2 = interludeEndTime2/song_length;

    }

	void Update () {

	}

    public void OnValueChange(float value) {        
        if(value > 0 && value < script_time_01) {
            Show_Script_00();
        } else if(value > script_time_01 && value < script_time_02) {
            Show_Script_01();
        } else if(value > script_time_02 && value < script_time_03) {
            Show_Script_02();
        } else if(value > script_time_03 && value < script_time_04) {
            Show_Script_03();
        } else if(value > script_time_04 && value < script_time_05) {
            Show_Script_04();
        } else if(value > script_time_05 && value < script_time_06) {
            Show_Script_05();
        } else if(value > script_time_06 && value < script_time_07) {
            Show_Script_06();
        } else if(value > script_time_07 && value < script_time_08) {
            Show_Script_07();
        } else if(value > script_time_08 && value < script_time_09) {
            Show_Script_08();
        } else if(value > script_time_09 && value < script_time_10) {
            Show_Script_09();
        } else if(value > script_time_10 && value < script_time_11) {
            Show_Script_10();
        } else if(value > script_time_11 && value < script_time_12) {
            Show_Script_11();
        } else if(value > script_time_12 && value < script_time_13) {
            Show_Script_12();
        } else if(value > script_time_13 && value < script_time_14) {
            Show_Script_13();
        } else if(value > script_time_14 && value < script_time_15) {
            Show_Script_14();
        } else if(value > script_time_15 && value < script_time_16) {
            Show_Script_15();
        } else if(value > script_time_16 && value < 1) {
            Show_Script_16();
        }    
        // Checked after the line choice so that an interlude blanks whatever line was just chosen.
        // For example, with an interlude from 0.4 to 0.5, a value of 0.45 ends blank.
        if(value > start_interlude && value < end_interlude)
            Show_Script_00();
        if(value > start_interlude2 && value < end_interlude2)
            Show_Script_00();
    }

   /// <summary>
   /// Public so SongPlayer can reset the display when the song ends. Besides clearing the text, it
   /// switches the background to "SongNoScriptBG".
   /// </summary>
   public void Show_Script_00() {
        scriptBG.spriteName = "SongNoScriptBG";
        scriptLabel.text = "";
    }

    /// <summary>
    /// Each numbered method shows its line on the "SongScriptBG" background.
    /// </summary>
    private void Show_Script_01(){   
        scriptBG.spriteName = "SongScriptBG";        
        scriptLabel.text = script_01;
    }

    private void Show_Script_02(){             
        scriptBG.spriteName = "SongScriptBG";
        scriptLabel.text = script_02;
    }

    private void Show_Script_03(){             
        scriptBG.spriteName = "SongScriptBG";
        scriptLabel.text = script_03;
    }

    private void Show_Script_04(){       
        scriptBG.spriteName = "SongScriptBG";
        scriptLabel.text = script_04;
    }

    private void Show_Script_05(){      
        scriptBG.spriteName = "SongScriptBG";
        scriptLabel.text = script_05;    
    }

    private void Show_Script_06(){           
        scriptBG.spriteName = "SongScriptBG";
        scriptLabel.text = script_06;
    }

    private void Show_Script_07(){      
        scriptBG.spriteName = "SongScriptBG";
        scriptLabel.text = script_07;        
    }

    private void Show_Script_08(){         
        scriptBG.spriteName = "SongScriptBG";
        scriptLabel.text = script_08;   
    }

    private void Show_Script_09(){            
        scriptBG.spriteName = "SongScriptBG";
        scriptLabel.text = script_09;
    }

    private void Show_Script_10(){           
        scriptBG.spriteName = "SongScriptBG";
        scriptLabel.text = script_10;
    }

    private void Show_Script_11(){     
        scriptBG.spriteName = "SongScriptBG";
        scriptLabel.text = script_11;
    }

    private void Show_Script_12(){      
        scriptBG.spriteName = "SongScriptBG";
        scriptLabel.text = script_12;
    } 

    private void Show_Script_13(){      
        scriptBG.spriteName = "SongScriptBG";
        scriptLabel.text = script_13;
    }

    private void Show_Script_14(){           
        scriptBG.spriteName = "SongScriptBG";
        scriptLabel.text = script_14;
    }

    private void Show_Script_15(){          
        scriptBG.spriteName = "SongScriptBG";
        scriptLabel.text = script_15;
    }

    private void Show_Script_16(){            
        scriptBG.spriteName = "SongScriptBG";
        scriptLabel.text = script_16;
    }

    /// <summary>
    /// Clears only the text; the background sprite stays as it was.
    /// </summary>
    public void ScriptLabelBlank() {
        scriptLabel.text = "";
    }
}
