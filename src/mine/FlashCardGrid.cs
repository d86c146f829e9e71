/*
 * Builds the flash card row for the unit saved in PlayerPrefs under "Unit". Start picks how many
 * cards to make. Each card is cloned from the item prefab under this object and gets a picture
 * from Resources and a word from textString. The UIGrid then lays the cards out.
 * FlashCardItemClick on each card later reads FlashcardScrollview from this component to find its
 * scroll view.
 */
using UnityEngine;

public class FlashCardGrid : MonoBehaviour {

    public GameObject item = null;
    private int currentUnit;
    public UIScrollView FlashcardScrollview;
    private TextFx.TextFxNGUI textfx;
    
    /// <summary>
    /// One row per unit, one word per card; unit n uses row n-1, so "Unit" must be 1 to 8 or the
    /// lookup throws. The last entry of the unit 8 row is empty and never shown, because unit 8
    /// builds only nine cards.
    /// </summary>
    private string[,] textString = new string[,]{
        { "pizza", "chicken", "rice", "bread", "fish", "ice cream", "water", "milk", "juice", "soda"},
        { "dad", "mom", "sister", "brother", "me", "family", "grandpa", "grandma", "baby brother", "baby sister" },
        { "an ant", "a bee", "a worm", "a butterfly", "a ladybug", "a grasshopper", "a spider", "a dragonfly", "a snail", "a beetle"},
        { "read", "write", "cut", "draw","count" , "listen" , "ride a bike", "play soccer", "jump rope", "fly a kite"},
        { "sunny", "rainy", "windy", "cloudy", "snowy", "foggy", "hot", "cold", "cool", "warm"},
	    { "a hat", "a shirt", "pants", "a dress", "socks", "shoes", "big", "small", "old", "new"},
        { "a swing", "a slide", "a flower", "a tree", "a bird", "a bench", "a frog", "a duck", "a rock", "a pond"},
        { "a lion  lions", "a tiger  tigers", "a bear  bears", "an elephant  elephants", "a zebra  zebras", "a monkey  monkeys", "on", "in", "under", ""},
    };
    
    void Start () {
        currentUnit = PlayerPrefs.GetInt("Unit");
        Debug.Log("Flash "+currentUnit);
        // Unit 8 has only nine cards, so it takes the nine-card path; every other unit builds ten.
        if(currentUnit == 8)
            InitItem9();
        else
            InitItem();
    }
    
    private void InitItem() {
        for(int i = 0; i < 10; i++ ) {
            GameObject go = Instantiate(item, new Vector3(0f, 0f, 0f), Quaternion.identity) as GameObject;
            // Assigning parent this way keeps the world scale, so the local scale is reset to 1 on
            // the next line.
            go.transform.parent = transform;
            go.transform.localScale = new Vector3(1.0f,1.0f,1.0f);

            UITexture texture = GetChildObj(go, "Texture").GetComponent<UITexture>();
            // Card i gets picture i+1; for example unit 3 with i = 0 loads "FlashCard/unit3/3_1".
            // FlashCardItemClick uses the same numbering for the card's audio.
            texture.mainTexture = Resources.Load("FlashCard/unit"+currentUnit+"/"+currentUnit+"_"+(i+1)) as Texture;

            textfx = GetChildObj(go, "FlashCardTextFX").GetComponent<TextFx.TextFxNGUI>();
            textfx.text = textString[currentUnit-1, i];
        }
        
        // Called once, after every card exists, so the grid lays out all the new children
        // together.
        GetComponent<UIGrid>().Reposition();
    }

    private void InitItem9()
    {
        for (int i = 0; i < 9; i++)
        {
            GameObject go = Instantiate(item, new Vector3(0f, 0f, 0f), Quaternion.identity) as GameObject;
            go.transform.parent = transform;
            go.transform.localScale = new Vector3(1.0f, 1.0f, 1.0f);

            UITexture texture = GetChildObj(go, "Texture").GetComponent<UITexture>();
            texture.mainTexture = Resources.Load("FlashCard/unit" + currentUnit + "/" + currentUnit + "_" + (i + 1)) as Texture;

            textfx = GetChildObj(go, "FlashCardTextFX").GetComponent<TextFx.TextFxNGUI>();
            textfx.text = textString[currentUnit - 1, i];
        }

        GetComponent<UIGrid>().Reposition();
    }

    
    private GameObject GetChildObj(GameObject source, string strName)
    {
        // The search includes source itself and returns the first name match in the order
        // GetComponentsInChildren gives, or null if there is none. The prefab therefore needs
        // children named "Texture" and "FlashCardTextFX".
        Transform[] allChildren = source.GetComponentsInChildren<Transform>();
        GameObject child = null;
        foreach (Transform transChild in allChildren)
        {
            if (transChild.name == strName)
            {
                child = transChild.gameObject;
                break;
            }
        }                  
        return child;
    }
}
