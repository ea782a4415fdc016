using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Inventory bar with five icon slots; Global.positions[slot] holds the item number in that slot,
/// or -1 when it is empty.
/// </summary>
public class Item : MonoBehaviour
{

    public Sprite notSelectedImage; // After comparing Image
    public Sprite selectedImage;    // Comparative Image
    private int totalItems;

    [HideInInspector]
    public int selected;			//The item number that you selected
	private int totalIcons = 5;

    GameObject[] list;						//GameObject list
    Image[] images;							//Icon group
    private GameObject about;

    private bool getFlag;                   //using it at avoiding to destroy about panel When you got a item

    [HideInInspector]
    public int getCounter = 1;


    void Awake()
    {
        //Total number of Items
        totalItems = Global.instance.totalItems;

        selected = -1;

        //------ Create a Icon List sorted to the number ------
        GameObject[] root = GameObject.FindGameObjectsWithTag( "icon" );
        // Icons must be tagged "icon" and named icon0 to icon4; this expects at least five tagged
        // objects, and root[j] fails with fewer.
        list = new GameObject[totalIcons];
        for( int i = 0; i < totalIcons; i++ ) {
            string name = "icon" + i;
            for( int j = 0; j < totalIcons; j++ ) {
                if( name == root[j].name ) {
                    list[i] = root[j];
                }
            }
        }

        // Created here each time the scene loads, so Global.positions has the slot count before
        // any load or save uses it.
        Global.instance.positions = new int[list.Length];

        //Getting a Image of RootList
        images = new Image[list.Length];

        for( int i = 0; i < images.Length; i++ ) {
            images[i] = list[i].transform.Find( "Image" ).GetComponent<Image>();
        }
    }


    void Start()
    {

        // Restoring happens in Start so that Global.Awake and this Awake have already created the
        // arrays.
        if( Global.instance.load ) {
            Global.instance.OnLoad();
            CreateItemlist();

        } else {
            Format();
        }
    }


    /// <summary>Format</summary> 
    void Format()
    {
        for( int i = 0; i < Global.instance.status.Length; i++ ) {
            Global.instance.status[i] = string.Empty;
        }

        for( int j = 0; j < Global.instance.positions.Length; j++ ) {
            // -1 marks an empty slot; CreateItemlist hides those icons.
            Global.instance.positions[j] = -1;
        }

        Global.instance.FormatGlobal();

        CreateItemlist();

    }  //statusを空に、位置を-1に設定する



    void CreateItemlist()
    {
        for( int i = 0; i < Global.instance.positions.Length; i++ ) {
            if( Global.instance.positions[i] == -1 ) {
                //Inactivate if there is no the item
                list[i].SetActive( false );
            } else {
                //Associate if there is the item
                // Sprites load from Resources/icons/iconN, where N is the item number.
                images[i].sprite = Resources.Load<Sprite>( "icons/icon" + Global.instance.positions[i] );
            }
        }

        Individual();
    }

    // ---
    // 個別のアイテムで独自に設定する
    // ---
    void Individual()
    {

    }
		

    //Return to not selected condition
    public void OnDeselect()
    {
        if( selected != -1 ) {
            for( int i = 0; i < Global.instance.positions.Length; i++ ) {
                if( Global.instance.positions[i] == selected ) {
                    // Uses the Image on the icon root, while the item picture is the child
                    // "Image"; the frame sprite is swapped to show selection.
                    list[i].GetComponent<Image>().sprite = notSelectedImage;
                    selected = -1;
                    break;
                }
            }
        }
    }



    //Clicked on the item icon
    public void OnClickIcon( GameObject selectIcon )
    {
        Image image = selectIcon.GetComponent<Image>();
        int number = -1;
        //Get the array number
        if( selectIcon.name.Length == 5 ) {
            // Expects names like "icon3" (five characters) or "icon12"; other names fail to parse.
            number = int.Parse( selectIcon.name.Substring( 4, 1 ) );

        } else {
            number = int.Parse( selectIcon.name.Substring( 4, 2 ) );
        }

        if( selected == -1 ) {                            //No item selected
            image.sprite = selectedImage;
            selected = Global.instance.positions[number];
        } else if( selected != Global.instance.positions[number] ) {          //Other items are selected
            OnDeselect();
            image.sprite = selectedImage;
            selected = Global.instance.positions[number];
        } else {                                     //Itself item is selected
            // A second click on the already selected icon opens its description.
            OnView( selected );
        }
    }



    /*--------------------------------------
		 Can I change to another image?
	--------------------------------------*/
    public void OnChangeIconImage( int itemNumber, string imageName )
    {
        for( int i = 0; i < Global.instance.positions.Length; i++ ) {
            if( Global.instance.positions[i] == itemNumber ) {
                images[i].sprite = Resources.Load<Sprite>( "icons/" + imageName );
                break;
            }
        }
    }

    /*--------------------------------------
		 Getting a item with view
	--------------------------------------*/
    public void OnGet( int itemNumber )
    {
        // Only the upper bound is checked; a negative number would fail at the status array.
        if( itemNumber >= totalItems ) {
            Debug.LogError( totalItems + "アイテム番号が間違っています アイテム番号：" + itemNumber );
            return;
        }

        if( Global.instance.status[itemNumber] != "got" ) {
            Global.instance.status[itemNumber] = "got";      //Set got conditions

            //Getting items in the list 

            //----- Change from not got to got -----
            for( int i = 0; i < Global.instance.positions.Length; i++ ) {
                // Takes the first empty slot; with all five full the item is marked got but gets
                // no icon.
                if( Global.instance.positions[i] == -1 ) {
                    Global.instance.positions[i] = itemNumber;
                    images[i].sprite = Resources.Load<Sprite>( "icons/icon" + itemNumber );
                    list[i].SetActive( true );
                    break;
                }
            }

            Individual();

            // getCounter above 1 suppresses the pickup sound for that many pickups, counting down
            // to 1.
            if(getCounter == 1 ) {
                AudioManager.instance.PlaySE( 1 );
            } else {
                getCounter--;
            }

            //Return to not selected condition
            OnDeselect();

            //View it
            getFlag = true;
            OnView( itemNumber );

            //Save
            Global.instance.OnSave();
        } else {
            Debug.Log( "アイテム" + itemNumber + "は、既に取得済みです。" );
        }
    }

    /*--------------------------------------
		 Getting a item without view
	--------------------------------------*/
    public void OnGet2( int itemNumber )
    {
        if( itemNumber >= totalItems ) {
            Debug.LogError( totalItems + "アイテム番号が間違っています アイテム番号：" + itemNumber );
            return;
        }

        if( Global.instance.status[itemNumber] != "got" ) {
            Global.instance.status[itemNumber] = "got";      //Set got conditions

            //---------- Getting items in the list ----------

            //--- Change from not got to got ---
            for( int i = 0; i < Global.instance.positions.Length; i++ ) {
                if( Global.instance.positions[i] == -1 ) {
                    Global.instance.positions[i] = itemNumber;
                    images[i].sprite = Resources.Load<Sprite>( "icons/icon" + itemNumber );
                    list[i].SetActive( true );
                    break;
                }
            }

            Individual();

            if( getCounter == 1 ) {
            } else {
                getCounter--;
            }


            //Return to not selected condition
            OnDeselect();

            // No panel is shown here, so the next OnView still replaces the open one.
            getFlag = false;

            //Save
            Global.instance.OnSave();
        } else {
            Debug.Log( "アイテム" + itemNumber + "は、既に取得済みです。" );
        }
    }


    /*--------------------------------------
        Delete your items in using
	--------------------------------------*/
    public void OnUse( int itemNumber )
    {
        if( itemNumber >= totalItems ) {
            Debug.LogError( "アイテム番号が間違っています アイテム番号：" + itemNumber );
            return;
        }

        //Set using status
        Global.instance.status[itemNumber] = "used";

        //Return to not selected condition
        OnDeselect();

        for( int i = 0; i < Global.instance.positions.Length; i++ ) {
            if( Global.instance.positions[i] == itemNumber ) {
                Global.instance.positions[i] = -1;
                list[i].SetActive( false );
                break;
            }
        }

        //Save
        Global.instance.OnSave();
    }



    /*--------------------------------------
       Descriptive Methods that occur 
               when the [About] button
	--------------------------------------*/
    public void OnClickAboutButton()
    {
        if( selected != -1 ) {
            OnView( selected );
        }
    }



    /*--------------------------------------
			View image
	--------------------------------------*/
    public void OnView( int itemNumber )
    {
        // Replaces the previous description panel unless a pickup just asked to keep it.
        if(!getFlag ) {
            Destroy( about );
        } else {
            getFlag = false;
        }

        GameObject parent = GameObject.Find( "About" );
        // Needs a prefab at Resources/about/ItemN and an object named "About" to parent it to.
        GameObject origin = (GameObject)Resources.Load( "about/Item" + itemNumber );  //Fetch the original file

        about = Instantiate( origin );   //Make a copy
        about.transform.SetParent( parent.transform ); //Parents is the PopUp
        about.transform.localScale = Vector3.one; // or(1,1,1)
        about.transform.localPosition = Vector3.zero; // or (0,0,0)
    }






}
