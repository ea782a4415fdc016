/*
 * Runs a button-code puzzle and two item pickups in one view. Awake hides objects already dealt
 * with, based on Global state. Push1 to Push4 append letters to a buffer, and OnEnter checks the
 * buffer's last five letters against a fixed code. A match sets Global.instance.po8 and moves on
 * through MoveMethod.
 */
using UnityEngine;

public class Hosi : MonoBehaviour {

    public GameObject hosia; //表示するののちぐ用意
    public GameObject item10;
    public GameObject hosiopen; //新たに用意する画像
    
    private string potia; //押したボタンの合計数用野列
    private string potib; //比較対象の野列

    public Message message;
    private Item item;
    
    // ---
    // 初期化
    // ---
    void Awake()
    {
        item = GameObject.Find( "Item" ).GetComponent<Item>();

        //ハタキがあり　かつ　status[9]ならば削除する
        if( hosia && Global.instance.status[9]  == "used" ) {
            Destroy( hosia );
        }

        //隠しicon10入手済みであれば　削除
        if( item10 && Global.instance.status[10] != string.Empty )
        {
            Destroy( item10 );
        }

        //サボテン広角化
        if(hosiopen) {
            if( Global.instance.po8 ) {
                hosiopen.SetActive( true );
            } else {
                hosiopen.SetActive( false );
            }
        }
        potia = string.Empty;
    }

    // ---
    // ハタボタンを押した場合.potiaに合計数
    // ---
    public void Push1()
    {
        potia += "a";
        AudioManager.instance.PlaySE( 2 );
    }

    public void Push2()
    {
        potia += "b";
        AudioManager.instance.PlaySE( 2 );
    }

    public void Push3()
    {
        potia += "c";
        AudioManager.instance.PlaySE( 2 );
    }

    public void Push4()
    {
        potia += "d";
        AudioManager.instance.PlaySE( 2 );
    }

    // ---
    // 決定押した場合の処理
    // ---
    public void OnEnter()
    {
        int a = potia.Length;
        // Only the last five presses count; after seven presses, for example, Substring(2, 5) is
        // compared. A wrong code keeps the buffer, so later presses can still complete it, while
        // fewer than five presses clears it.
        if( a >= 5 ) {
            potib = potia.Substring( a - 5, 5 );  //論更後の変数を抽出する（文字の長さと開始位置）
            if( potib == "adbca" ) {
                AudioManager.instance.PlaySE( 3 );
                Global.instance.po8 = true; //interactに設定する
                GetComponent<MoveMethod>().GotoHosi1();
            } else {
                AudioManager.instance.PlaySE( 2 );
            }
        } else {
            potia = string.Empty;
            potib = string.Empty;
            AudioManager.instance.PlaySE( 2 );
        }
    }


    public void OnUseItem9()
    {
        if(item.selected == 9 ) {
            item.OnUse( 9 );
            AudioManager.instance.PlaySE( 5 );
            Destroy( hosia ); //当てれば消る
        }
    }

    public void OnGetItem10()
    {
        GameObject.Find( "Item" ).GetComponent<Item>().OnGet( 10 );
        Destroy( item10 );
    }







}
