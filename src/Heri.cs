using UnityEngine;

public class Heri : MonoBehaviour {

    public GameObject heri1; //ムシ　シーン1
    public GameObject heri2; //ムシ　シーン2
    public GameObject heri3; //スプレー　シーン2
    public GameObject heri4; //スプレーかきかけ　シーン2

    public GameObject heri7; //通常
    public GameObject heri8; //びっくりかお

    // ---
    // 初期化
    // ---
    void Awake()
    {
        //heri1 シーン1のムシちゃんのアニメ　
        if( heri1 ) {
            // Starts the cutscene chain: heri1, then heri2 after 1.5 s, then heri3 after another
            // 1.5 s, then scene heri5.
            heri1.SetActive( true );
            Invoke( "LookHeri2", 1.5f );
        }

        //heri2 シーン2のムシちゃんのアニメ
        if( heri2 ) {
            heri2.SetActive( false );
        }

        //heri3 シーン2のスプレーちゃんアニメ
        if( heri3 ) {
            heri3.SetActive( false );
        }

        //heri4 スプレーをかく
        if( heri4 ) {
            heri4.SetActive( true );
        }

        //heri7　通常時のへりさん
        if( heri7 ) {
            heri7.SetActive( true );
        }

        //heri8　びっくりした顔
        if( heri8 ) {
            heri8.SetActive( false );
        }

    }


    // ---
    // シーン毎のイベント管理
    // ---
    void Start()
    {
        // presentScene already names this view here, so it decides which step of the cutscene to
        // continue.
        AudioManager.instance.PlaySE( 13 );

        // シーン移動前が「heri5」なら4.スプレーかきかけページを削除して6.スプレーかきかけ完了ページに移動
        if( Global.instance.presentScene == "heri5" ) {
            Invoke( "NoHeri4", 1.5f );
        }

        // シーン移動前が「heri6」なら9.タバコの煙が出るシーンに移動
        if( Global.instance.presentScene == "heri6" ) {
            Invoke( "GoHeri9", 1.5f );
        }

        // シーン移動前が「heri9」なら8.タバコが発見するシーンに移動
        if( Global.instance.presentScene == "heri9" ) {
            Invoke( "LookHeri8", 1.2f );
        }

    }


    // シーン１のムシちゃんを削除、シーン2のムシちゃんを発動
    public void LookHeri2()
    {
        // heri1 and heri2 are destroyed, not hidden; the chain runs once per scene load.
        Destroy( heri1 );
        heri2.SetActive( true );
        Invoke( "LookHeri3", 1.5f );
    }

    // シーン２のムシちゃんを削除、シーン2のスプレーちゃんを発動
    public void LookHeri3()
    {
        Destroy( heri2 );
        heri3.SetActive( true );
        Invoke( "GoHeri5", 1.5f );
    }

    // シーン３から「heri5.スプレーかく」へ移動
    public void GoHeri5()
    {
        GetComponent<MoveMethod>().GotoHeri5();
    }

    // シーン３スプレーかきかけ画像を削除
    public void NoHeri4()
    {
        // Removes the half-drawn spray image before moving on to the completed page.
        Destroy( heri4 );

        GetComponent<MoveMethod>().GotoHeri6();

    }

    // 9.タバコの煙が出るシーンに移動
    public void GoHeri9()
    {
        GetComponent<MoveMethod>().GotoHeri9();
    }

    //　通常のへり削除　シーン８発動
    public void LookHeri8()
    {
        Destroy( heri7 );
        heri8.SetActive( true );
        Invoke( "NoHeri8", 1.2f );
    }

    //　シーン８画像削除
    public void NoHeri8()
    {
        Destroy( heri8 );
        // Waits two seconds after the surprised face before starting the fade-out.
        Invoke( "OnComplate", 2.0f );
    }

    private void OnComplate()
    {
        // Needs an active object named "FadeOut" with a FadeOutScreen in the scene.
        GameObject.Find( "FadeOut" ).GetComponent<FadeOutScreen>().OnStart();
    }

}
