/*
 * Holds the game's progress in one object that survives scene loads. The first instance becomes
 * the shared one. FormatGlobal resets its flags and password data, OnSave writes them to
 * PlayerPrefs, and OnLoad reads them back. Item.Awake creates the positions array. Item.Start then
 * either calls OnLoad, when load is set, or does a full reset through Item.Format. OnSave and
 * OnLoad build the same key for each field, so whatever one writes is what the other reads.
 */
using UnityEngine;

public class Global : MonoBehaviour {

    // ---
    // Singleton
    // ---
    public static Global instance;

    /// <summary>
    /// instance is assigned here, so other scripts can only reach this object through
    /// Global.instance once this Awake has run.
    /// </summary>
    void Awake()
    {
        // The first Global keeps itself and is moved out of the scene so it persists. A later
        // copy, such as one placed in a scene that is loaded again, is destroyed so that instance
        // keeps pointing at the first one.
        if( instance == null )
        {
            instance = this;
            DontDestroyOnLoad( gameObject );
        }
        else
        {
            // Destroy takes effect at the end of the frame, so the rest of Awake still runs on
            // this copy, but it only writes the copy's own fields.
            Destroy( gameObject );
        }

        //---  日本語判定　
        if( Application.systemLanguage == SystemLanguage.Japanese ) {
            // The language comes from the device setting here; OnLoad later replaces it with the
            // saved value.
            jpn = true;
        } else {
            jpn = false;
        }

        //全アイテム数
        totalItems = 18; //通常時

        // status holds one string per item number from 0 to 17, which item scripts compare with
        // empty, "got" or "used". Each pass array holds four ints.
        status = new string[totalItems];
        pass1 = new int[4];
        pass2 = new int[4];
        pass3 = new int[4];

	    //システムの初期化
	    FormatGlobal();
    }


    // ---
    // グローバル変数を初期化
    // ---
    public void FormatGlobal()
    {
        // Resets only the scene name, the load flag, the switches and the password data. status,
        // positions and jpn are left alone, which is why Item.Format clears status and positions
        // itself before calling this.
        presentScene = "scene1";
        load = false;

        //スイッチ　初期化
        po1 = false;
        po2 = false;
        po3 = false;
        po4 = false;
        po5 = false;
        po6 = false;
        po7 = false;
        po8 = false;
        po9 = false;
        po10 = false;
        ta1 = false;
        ta2 = false;
        ta3 = false;
        ta4 = false;
        ta5 = false;
        ta6 = false;

        s1 = false;
        s2 = false;
        s3 = false;
        s4 = false;
        s5 = false;
        s6 = false;
        s7 = false;
        s8 = false;
        s9 = false;
        s10 = false;

        no1 = false;
        no2 = false;
        no3 = false;
        no4 = false;
        no5 = false;

        // The pass arrays are zeroed in place rather than reallocated, so they must already exist
        // from Awake and they keep their length of four.
        pass1ok = false;
        pass2ok = false;
        pass3ok = false;
        for( int j = 0; j < pass1.Length; j++ ) {
            pass1[j] = 0;
        }
        for( int k = 0; k < pass2.Length; k++ ) {
            pass2[k] = 0;
        }
        for( int n = 0; n < pass3.Length; n++ ) {
            pass3[n] = 0;
        }


    }


    // ゲーム終了時に必要なデータをローカルに登録
    public void OnSave()
    {

        // アイテム情報を保存
        for( int i = 0; i < status.Length; i++ ) {
            // Each key is the field name plus the index, so status[3] is stored under "status3".
            // positions is not allocated here; Item.Awake creates it, so it must exist before
            // saving.
            PlayerPrefs.SetString( "status" + i, status[i] );
        }
        // 配置情報を保存
        for( int j = 0; j < positions.Length; j++ ) {
            PlayerPrefs.SetInt( "positions" + j, positions[j] );
        }

        // 現在のシーンを保存
        PlayerPrefs.SetString( "presentScene", presentScene );

        // 日本語の判別を保存
        PlayerPrefs.SetInt( "jpn", System.Convert.ToInt32( jpn ) );

        // BgmsとSeを保存
        PlayerPrefs.SetInt( "se", System.Convert.ToInt32(AudioManager.instance.se) );
        // The sound settings are read from AudioManager.instance, so that must exist when saving.
        // Every bool is stored as 1 for true and 0 for false.
        PlayerPrefs.SetInt( "bgm", System.Convert.ToInt32( AudioManager.instance.bgm ));

        // 壁配置のスイッチを保存
        PlayerPrefs.SetInt( "ta1", System.Convert.ToInt32( ta1 ) );
        PlayerPrefs.SetInt( "ta2", System.Convert.ToInt32( ta2 ) );
        PlayerPrefs.SetInt( "ta3", System.Convert.ToInt32( ta3 ) );
        PlayerPrefs.SetInt( "ta4", System.Convert.ToInt32( ta4 ) );
        PlayerPrefs.SetInt( "ta5", System.Convert.ToInt32( ta5 ) );
        PlayerPrefs.SetInt( "ta6", System.Convert.ToInt32( ta6 ) );

       // ポスター配置のスイッチを保存
        PlayerPrefs.SetInt( "po1", System.Convert.ToInt32( po1 ) );
        PlayerPrefs.SetInt( "po2", System.Convert.ToInt32( po2 ) );
        PlayerPrefs.SetInt( "po3", System.Convert.ToInt32( po3 ) );
        PlayerPrefs.SetInt( "po4", System.Convert.ToInt32( po4 ) );
        PlayerPrefs.SetInt( "po5", System.Convert.ToInt32( po5 ) );
        PlayerPrefs.SetInt( "po6", System.Convert.ToInt32( po6 ) );
        PlayerPrefs.SetInt( "po7", System.Convert.ToInt32( po7 ) );
        PlayerPrefs.SetInt( "po8", System.Convert.ToInt32( po8 ) );
        PlayerPrefs.SetInt( "po9", System.Convert.ToInt32( po9 ) );
        PlayerPrefs.SetInt( "po10", System.Convert.ToInt32( po10 ) );

       // シーツ置き場配置のスイッチを保存
        PlayerPrefs.SetInt( "s1", System.Convert.ToInt32( s1 ) );
        PlayerPrefs.SetInt( "s2", System.Convert.ToInt32( s2 ) );
        PlayerPrefs.SetInt( "s3", System.Convert.ToInt32( s3 ) );
        PlayerPrefs.SetInt( "s4", System.Convert.ToInt32( s4 ) );
        PlayerPrefs.SetInt( "s5", System.Convert.ToInt32( s5 ) );
        PlayerPrefs.SetInt( "s6", System.Convert.ToInt32( s6 ) );
        PlayerPrefs.SetInt( "s7", System.Convert.ToInt32( s7 ) );
        PlayerPrefs.SetInt( "s8", System.Convert.ToInt32( s8 ) );
        PlayerPrefs.SetInt( "s9", System.Convert.ToInt32( s9 ) );
        PlayerPrefs.SetInt( "s10", System.Convert.ToInt32( s10 ) );

       // 4角押し配置のスイッチを保存
        PlayerPrefs.SetInt( "no1", System.Convert.ToInt32( no1 ) );
        PlayerPrefs.SetInt( "no2", System.Convert.ToInt32( no2 ) );
        PlayerPrefs.SetInt( "no3", System.Convert.ToInt32( no3 ) );
        PlayerPrefs.SetInt( "no4", System.Convert.ToInt32( no4 ) );
        PlayerPrefs.SetInt( "no5", System.Convert.ToInt32( no5 ) );

        //パスワード操作の判別
        PlayerPrefs.SetInt( "pass1ok", System.Convert.ToInt32( pass1ok ) );
        PlayerPrefs.SetInt( "pass2ok", System.Convert.ToInt32( pass2ok ) );
        PlayerPrefs.SetInt( "pass3ok", System.Convert.ToInt32( pass3ok ) );
        // The digit keys are the array name followed by the index, so pass2[3] is stored under
        // "pass23".
        for( int j = 0; j < pass1.Length; j++ ) {
            PlayerPrefs.SetInt( "pass1" + j, pass1[j] );
        }
        for( int k = 0; k < pass2.Length; k++ ) {
            PlayerPrefs.SetInt( "pass2" + k, pass2[k] );
        }
        for( int n = 0; n < pass3.Length; n++ ) {
            PlayerPrefs.SetInt( "pass3" + n, pass3[n] );
        }

        // Writes the modified PlayerPrefs to storage now instead of waiting for the application to
        // quit.
        PlayerPrefs.Save();
    }


    // ゲーム開始時に再開フラグがtrueならローカルにて記録されているグローバル変数を設定
    public void OnLoad()
    {

        // アイテム情報を取得
        for( int i = 0; i < status.Length; i++ ) {
            // A key that was never saved reads back as an empty string here, and as 0 (meaning
            // false) in the GetInt calls below. Loading with no earlier save therefore gives empty
            // item states and zero positions.
            status[i] = PlayerPrefs.GetString( "status" + i );
        }
        // 配置場所を取得
        for( int j = 0; j < positions.Length; j++ ) {
            // positions must already be allocated by Item.Awake with the same length that was used
            // when saving.
            positions[j] = PlayerPrefs.GetInt( "positions" + j );
        }

        // 現在のシーンを取得
        presentScene = PlayerPrefs.GetString( "presentScene" );

        // 日本語の判別を取得
        jpn = System.Convert.ToBoolean( PlayerPrefs.GetInt( "jpn" ) );

        // 壁配置のスイッチを取得
        ta1 = System.Convert.ToBoolean( PlayerPrefs.GetInt( "ta1" ) );
        // ToBoolean treats any nonzero stored int as true, which matches the 1 and 0 written by
        // OnSave.
        ta2 = System.Convert.ToBoolean( PlayerPrefs.GetInt( "ta2" ) );
        ta3 = System.Convert.ToBoolean( PlayerPrefs.GetInt( "ta3" ) );
        ta4 = System.Convert.ToBoolean( PlayerPrefs.GetInt( "ta4" ) );
        ta5 = System.Convert.ToBoolean( PlayerPrefs.GetInt( "ta5" ) );
        ta6 = System.Convert.ToBoolean( PlayerPrefs.GetInt( "ta6" ) );

        // ポスター配置のスイッチを取得
        po1 = System.Convert.ToBoolean( PlayerPrefs.GetInt( "po1" ) );
        po2 = System.Convert.ToBoolean( PlayerPrefs.GetInt( "po2" ) );
        po3 = System.Convert.ToBoolean( PlayerPrefs.GetInt( "po3" ) );
        po4 = System.Convert.ToBoolean( PlayerPrefs.GetInt( "po4" ) );
        po5 = System.Convert.ToBoolean( PlayerPrefs.GetInt( "po5" ) );
        po6 = System.Convert.ToBoolean( PlayerPrefs.GetInt( "po6" ) );
        po7 = System.Convert.ToBoolean( PlayerPrefs.GetInt( "po7" ) );
        po8 = System.Convert.ToBoolean( PlayerPrefs.GetInt( "po8" ) );
        po9 = System.Convert.ToBoolean( PlayerPrefs.GetInt( "po9" ) );
        po10 = System.Convert.ToBoolean( PlayerPrefs.GetInt( "po10" ) );

        // シーツ置き場配置のスイッチを取得
        s1 = System.Convert.ToBoolean( PlayerPrefs.GetInt( "s1" ) );
        s2 = System.Convert.ToBoolean( PlayerPrefs.GetInt( "s2" ) );
        s3 = System.Convert.ToBoolean( PlayerPrefs.GetInt( "s3" ) );
        s4 = System.Convert.ToBoolean( PlayerPrefs.GetInt( "s4" ) );
        s5 = System.Convert.ToBoolean( PlayerPrefs.GetInt( "s5" ) );
        s6 = System.Convert.ToBoolean( PlayerPrefs.GetInt( "s6" ) );
        s7 = System.Convert.ToBoolean( PlayerPrefs.GetInt( "s7" ) );
        s8 = System.Convert.ToBoolean( PlayerPrefs.GetInt( "s8" ) );
        s9 = System.Convert.ToBoolean( PlayerPrefs.GetInt( "s9" ) );
        s10 = System.Convert.ToBoolean( PlayerPrefs.GetInt( "s10" ) );

        // 4角押し配置のスイッチを取得
        no1 = System.Convert.ToBoolean( PlayerPrefs.GetInt( "no1" ) );
        no2 = System.Convert.ToBoolean( PlayerPrefs.GetInt( "no2" ) );
        no3 = System.Convert.ToBoolean( PlayerPrefs.GetInt( "no3" ) );
        no4 = System.Convert.ToBoolean( PlayerPrefs.GetInt( "no4" ) );
        no5 = System.Convert.ToBoolean( PlayerPrefs.GetInt( "no5" ) );

        //パスワード操作の判別を取得
        pass1ok = System.Convert.ToBoolean( PlayerPrefs.GetInt( "pass1ok" ) );
        pass2ok = System.Convert.ToBoolean( PlayerPrefs.GetInt( "pass2ok" ) );
        pass3ok = System.Convert.ToBoolean( PlayerPrefs.GetInt( "pass3ok" ) );
        for( int j = 0; j < pass1.Length; j++ ) {
            pass1[j] = PlayerPrefs.GetInt( "pass1" + j );
        }
        for( int k = 0; k < pass2.Length; k++ ) {
            pass2[k] = PlayerPrefs.GetInt( "pass2" + k );
        }
        for( int n = 0; n < pass3.Length; n++ ) {
            pass3[n] = PlayerPrefs.GetInt( "pass3" + n );
        }


        // Marks the resume request as handled; Item.Start only calls OnLoad while load is true.
        load = false;
    }

    /// <summary>
    /// HideInInspector keeps these public fields out of the Inspector, while other scripts still
    /// read and write them through instance.
    /// </summary>
    [HideInInspector]
    public string presentScene;
    [HideInInspector]
    public bool jpn;
    [HideInInspector]
    public bool load;
    [HideInInspector]
    public string[] status;
    [HideInInspector]
    public int[] positions;
    /// <summary>
    /// Set to 18 in Awake; Item copies it and rejects item numbers at or above it.
    /// </summary>
    [HideInInspector]
    public int totalItems;

    //スイッチ
    [HideInInspector]
    public bool po1;
    [HideInInspector]
    public bool po2;
    [HideInInspector]
    public bool po3;
    [HideInInspector]
    public bool po4;
    [HideInInspector]
    public bool po5;
    [HideInInspector]
    public bool po6;
    [HideInInspector]
    public bool po7;
    [HideInInspector]
    public bool po8;
    /// <summary>
    /// Hosi sets po8 when its button code is entered correctly, and reads it to decide whether
    /// hosiopen is shown.
    /// </summary>
    [HideInInspector]
    public bool po9;
    [HideInInspector]
    public bool po10;
    [HideInInspector]
    public bool ta1;
    [HideInInspector]
    public bool ta2;
    [HideInInspector]
    public bool ta3;
    [HideInInspector]
    public bool ta4;
    [HideInInspector]
    public bool ta5;
    [HideInInspector]
    public bool ta6;
    [HideInInspector]
    public bool s1;
    [HideInInspector]
    public bool s2;
    [HideInInspector]
    public bool s3;
    [HideInInspector]
    public bool s4;
    [HideInInspector]
    public bool s5;
    [HideInInspector]
    public bool s6;
    [HideInInspector]
    public bool s7;
    [HideInInspector]
    public bool s8;
    [HideInInspector]
    public bool s9;
    [HideInInspector]
    public bool s10;
    [HideInInspector]
    public bool no1;
    [HideInInspector]
    public bool no2;
    [HideInInspector]
    public bool no3;
    [HideInInspector]
    public bool no4;
    [HideInInspector]
    public bool no5;

    /// <summary>
    /// Each flag pairs with the four-int array of the same number. FormatGlobal resets both
    /// together, and OnSave and OnLoad store them under matching keys.
    /// </summary>
    [HideInInspector]
    public bool pass1ok;
    [HideInInspector]
    public bool pass2ok;
    [HideInInspector]
    public bool pass3ok;
    /// <summary>
    /// Allocated with length four in Awake. FormatGlobal, OnSave and OnLoad all loop over the
    /// existing array, so they depend on that allocation.
    /// </summary>
    [HideInInspector]
    public int[] pass1;
    [HideInInspector]
    public int[] pass2;
    [HideInInspector]
    public int[] pass3;


}
