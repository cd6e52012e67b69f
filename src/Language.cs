/*
 * Supplies the game's on-screen wording in the selected language. Language holds one public string
 * field per piece of text, and each subclass, such as Indonesian or Japanese, fills those fields
 * in its constructor. LanguageManager keeps a single static Language instance and replaces it when
 * a language is chosen by name or by enum value. It reads a field by name through reflection and
 * reshapes the result for right-to-left display when Arabic is active. LanguageLoader sits on a
 * scene object and writes the looked-up string into its Text or TextMesh during Awake, so a
 * language change only shows on objects created afterwards, which is why Refresh reloads the Main
 * scene.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

#region Languages

#region Indonesian
/// <summary>
/// Indonesian wording. Some entries keep English text.
/// </summary>
public class Indonesian : Language
{
	/// <summary>
	/// Values are assigned here, so an instance is ready as soon as LanguageManager constructs it.
	/// Any field this constructor leaves out stays null, and a look-up for it then returns null.
	/// The \n sequences inside values become line breaks when the text is shown in Text or
	/// TextMesh.
	/// </summary>
	public Indonesian ()
	{

		//main
        this.Title = "Bahasa Indonesia";
        this.Loading = "Loading";
        this.Skip = "Skip";
        this.Levels = "Levels";
        this.Options = "Pilihan";
        this.About = "Tentang Kami";
        this.GiveFeedback = "Saran Komentar";
        this.HaveASuggestion = "Jadi, apa pendapat Anda sejauh ini tentang \n Robo X 2 ?";
        	
		//level
        this.Level = "Level";
        this.Cleared = "Berhasil!";
        this.Offers = "Tawaran:";
        this.GetFreeEnergy = "Get Free Energy NOW!";
        this.Ops = "Ooops!";
        this.YouLost = "Kamu kalah";
        this.Bypass = "BLewati hanya dengan $0.99";
      	this.Pause = "Pause";
       	this.Back = "Kembali";
       	this.Skins = "Skins";
       	this.Required = "Ketentuan";
       	this.UnlockNOW = "Aktifkan Sekarang!";
       	this.Tutorial = "Tutorial";

       	//Offers
        this.PlusOneEnergy = "+1 Enegi bertambah";
        this.ErrorSkippedVideo = "Error: Video di lewatkan!";
        this.ErrorFailedVideo = "Error: Iklan Gagal.";
        this.ErrorSomethingwrong = "Terjadi Kesalahan! coba lagi nanti";
        this.PleaseWait = "Silahkan Tunggu ...";

		//intro
		this.Scene0_RoBoCity_EnergyCenter = "RoBo City - Energy Center";
		this.Scene0_10AM = "01:00 AM";

		this.Scene1_WhatsthatSound = "Bunyi apa itu?";
		this.Scene2_HeyWait = "Hey tunggu!";
		this.Scene4_Stop = "Stop!";
		this.Scene5_No = "Tidaaaaaak";
		this.Scene6_HaHa = "HAHAHA!";
		this.Scene8_AFewHoursLater = "Beberapa jam kemudian...";
		this.Scene10_OhNo = "Oh tidak ... RoBo City \n kehabisan energi";
		this.Scene12_DataCluster = "Kluster data!";
		this.Scene13_ICanRestoreTheLostEnergy = "Saya bisa mengembalikan energi yang hilang";
		this.Scene11_Presents = "Persembahkan";
		this.Scene15_AndTheLastOne = "... dan yang terakhir! ";
		this.Scene16_Yay = "Yaaaaaaay \n Energi sudah kembali!";
		this.Scene20_AndTheRobots = "Dan robot itu hidup bahagia selamanya...";
		this.Scene20_TheEnd = "Tamat";

		//Ending
		this.Cont_Power_Back = "Tenaga listrik telah kembali ke distrik";
		this.Cont_Robots_Sign = "Robo X \n Penyelamat Kami";
		this.Cont_Robots_Sign_Thanks = "Terima Kasih \n Robo X";
		this.Cont_Robots_Sign_Hero = "Robo X \n Penyelamat Kami";
		this.Cont_Robots_Sign_No_RoBox = "Tidak ada Robo X \n Tidak ada Energi";

		//Rate Us
		this.RateUs_Title = "Rate Us!";
		this.RateUs_Body = "Masukan Anda sangat berarti bagi kami. \n \n Apakah Anda ingin menilai permainan sekarang??";
		this.RateUs_Later = "Nanti";
		this.RateUs_Sure = "Tentu";
		this.RateUs_Never = "Tidak Pernah";

		//Energy Window
		this.EnergyWindow_Title = "Anda kehabisan Energi!";
		this.EnergyWindow_BuyEnergy = "Buka full game";
		this.EnergyWindow_Time = "waktu untuk charge selanjutnya";
		this.EnergyWindow_Wait = "Tunggu sampai Energi diisi ulang";

		//Offers
		this.Offers_Title = "Offers";
		this.Offers_Claim = "Claim";
		this.Offers_GetFreeEnergy = "Dapatkan Energi Gratis";
		this.Offers_GetFreeEnergy_Details = "Tonton iklan video gratis";
		this.Offers_Invite10 = "Dapatkan +10 baterai untuk menahan lebih banyak energi.";
		this.Offers_Invite10_Details = "Ajak 10 teman facebook Anda untuk bermain game ini.";
		this.Offers_Invite20 = "Dapatkan +20 baterai untuk menahan lebih banyak energi.";
		this.Offers_Invite20_Details = "Ajak 20 teman facebook Anda untuk bermain game ini.";
		this.Offers_ExtendedBattery = "Anda sudah memperpanjang kapasitas baterai ";
		this.Offers_FriendsPlaying = "Teman Anda memainkan permainan ini";

		//Store
        this.Store = "Toko";
        this.Energy = "Energi";
        this.Battery = "Batteri";
        this.RechargeTime = "Isi ulang waktu";
        this.Redeem = "Tukarkan";
        this.RedeemInput = "Masukan kode penukaran...";
        this.Energy_Details = "Robo X  mengkonsumsi satu energi setiap kali Anda bermain level.";
        this.Battery_Details = "Energi maksimal yang bisa Robo X tahan. \n Baterai kosong saat dibeli.";
        this.RechargeTime_Details = "Waktu di perlukan untuk mengisi ulang energi.";
        this.SkinUnlocked = "Skin berhasil dibuka!";
        this.EnergyAdded = "Energi berhasil ditambahkan!";
        this.BatteryExtended = "Baterai berhasil diperpanjang!";
        this.RechargeTimeReduced = "Waktu pengisian ulang berkurang!";
        this.LevelUnlocked = "level selanjutnya berhasil di buka";
        this.ErrorPurchaseFailed = "Error! Pembelian Gagal, Produk tidak dikenali";
        this.InvalidCode = "Kode tidak sesuai!";
        this.SuperUser = "Pengguna super! Semua level berhasil di buka";
        this.FullGameUnlocked = "Game Penuh Unlocked!";
        this.FullGameTitle = "Lelah dengan energi yang terbatas?";
        this.BuyFullGame = "Beli Game Penuh seharga $ 0,99";

		//tutorial
		this.Tutorial_TapAndDrag = "Tap and drag to move .";
		this.Tutorial_BrownBox = "Untuk mencari kluster data, letak kotak pada tempatnya.";
		this.Tutorial_Data = "Kumpulkan Kluster data untuk untuk memenangkan level.";
		this.Tutorial_Stars = "Setelah kecelakaan itu, Robo X lupa bagaimana cara mengganti pakaian. Kumpulkan kartu memori untuk membantu RoBlox memprogram ulang unit pakaiannya.";
		this.Tutorial_Energy = "Setiap kali Anda bermain level, Robo X mengkonsumsi satu unit energi.";
		this.Tutorial_Store = "Kunjungi toko Robo X dari menu utama untuk membeli lebih banyak unit energi dan upgrade.";
		this.Tutorial_Pinch = "Pinch and move to zoom in/out and pan.";
		this.Tutorial_ZoomBar = "Anda bisa mengaktifkan zoom bar dari menu pilihan.";
		this.Tutorial_Undo = "Membuat kesalahan? jangan khawatir.\n Gunakan tombol undo untuk kembali ke masa lalu";
		this.Tutorial_BlueBox = "Gunakan kotak biru untuk menyalakan sakelar biru.";
		this.Tutorial_BoxLock = "Gunakan tombol pengunci untuk menahan kotak.";
		this.Tutorial_BoxUnlock = "Tekan tombol pembuka untuk melepaskan kotak.";
		this.Tutorial_TwoBoxes = "RoBlox sangat kuat sehingga mampu menekan dua kotak sekaligus.";
		this.Tutorial_Elevator = "Gunakan lift untuk naik atau turun.";
		this.Tutorial_ElevatorUI = "Gunakan panah pada layar untuk mengendalikan arah lift.";
		this.Tutorial_ElevatorHole = "RoBlox bisa melompat melewati lubang lift.";
		this.Tutorial_Spray = "Seret kotak ke Spray untuk dicat ulang.";
		this.Tutorial_Laser = "Gunakan saklar laser untuk membuka gerbang laser.";
		this.Tutorial_LaserUI = "Berdirilah di depan sakelar laser dan gunakan tombol Action untuk mematikannya.";
		this.Tutorial_VerticalPlatform = "Gunakan platform vertikal untuk memindahkan kotak ke lantai yang berbeda.";
		this.Tutorial_RB11 = "Menjauh dari RB-11 dan roketnya.";
		this.Tutorial_HorizontalPlatform = "Gunakan platform horizontal untuk memindahkan kotak dari sisi ke sisi.";
		this.Tutorial_Portal = "Berdirilah di portal dan klik tombol Portal untuk teleport.";
		this.Tutorial_OneWay = "Gunakan platform satu arah untuk memindahkan Robo X dan kotak-kotak dari satu sisi ke sisi lainnya.";
		this.Tutorial_UW64 = "Menjauh dari UW-64 \n Dia sangat berbahaya";
		this.Tutorial_LaserPlatform = "Tunggu sampai platform laser dimatikan sebelum Anda melewatinya.";
		this.Tutorial_MetalBox = "Dorong kotak logam di bawah magne.";
		this.Tutorial_Door = "Untuk membuka pintu, Anda memerlukan sesuatu yang berat untuk menekan saklar.";
		this.Tutorial_VC32 = "Menjauh dari VC-32 \n Dia sangat berbahaya";
		this.Tutorial_Camera = "Jauhi Kamera CCTV.";
		this.Tutorial_Spikes = "Hati-hati dengan paku ini!";
		this.Tutorial_BH21 = "Gunakan bel untuk membangunkan BH-21";
	}
}
#endregion

#region Japanese
public class Japanese : Language
{
    /// <summary>
    /// Look-ups use the field name, not the text, to find a string. LanguageLoader.StringName and
    /// GetStringValue both name the field. A field this constructor skips therefore yields null in
    /// Japanese only, while other languages still show text.
    /// </summary>
    public Japanese()
    {
        //main
        this.Title = "日本語";
        this.Loading = "読み込み中";
        this.Skip = "スキップ";
        this.Levels = "レベル";
        this.Options = "設定";
        this.About = "詳細";
        this.GiveFeedback = "意見をください";
        this.HaveASuggestion = "これまでのRobox 2について \n どう思いますか？";

        //level
        this.Level = "レベル";
        this.Cleared = "クリア！";
        this.Offers = "オファー：";
        this.GetFreeEnergy = "無料でエネルギーをゲットしよう！";
        this.Ops = "しまった！";
        this.YouLost = "レベルをクリアできませんでした";
        this.Bypass = "$0.99でバイパスできます";
        this.Pause = "ポーズ";
        this.Back = "戻る";
        this.Skins = "スキン";
        this.Required = "必要";
        this.UnlockNOW = "解放しましょう！";
        this.Tutorial = "チュートリアル";

        //Offers
        this.PlusOneEnergy = "エネルギーが+1追加されました";
        this.ErrorSkippedVideo = "エラー：ビデオはスキップされました。";
        this.ErrorFailedVideo = "エラー：広告の表示に失敗しました。";
        this.ErrorSomethingwrong = "何かがおかしいです！ また後ほどお試しください";
        this.PleaseWait = "お待ちください ...";

        //intro
        this.Scene0_RoBoCity_EnergyCenter = "ロボシティ - エネルギーセンター";
        this.Scene0_10AM = "01:00 AM";

        // The spaces around \n mean the line before the break ends in a space and the next one
        // starts with one. This keeps the same spacing as the other language classes.
        this.Scene1_WhatsthatSound = "この音は \n なんだ？";
        this.Scene2_HeyWait = "おい 待て！";
        this.Scene4_Stop = "やめろ！";
        this.Scene5_No = "うわあああああ";
        this.Scene6_HaHa = "ワハハハ！";
        this.Scene8_AFewHoursLater = "数時間後...";
        this.Scene10_OhNo = "なんてことだ ... ロボシティーの \n エネルギーが無くなってしまった";
        this.Scene12_DataCluster = "データクラスタ！";
        this.Scene13_ICanRestoreTheLostEnergy = "これで無くなったエネルギーを \n 元に戻せる";
        this.Scene11_Presents = "プレゼント";
        this.Scene15_AndTheLastOne = "... これで \n 終わりだ！ ";
        this.Scene16_Yay = "やったーー \n エネルギーが戻ったぞ！";
        this.Scene20_AndTheRobots = "そしてロボットたちは、いつまでも幸せに暮らしましたとさ...";
        this.Scene20_TheEnd = "おわり";

        //Ending
        this.Cont_Power_Back = "動力が地域に戻った";
        this.Cont_Robots_Sign = "RoBox \n は救世主だ";
        this.Cont_Robots_Sign_Thanks = "ありがとう \n RoBox";
        this.Cont_Robots_Sign_Hero = "RoBox \n はヒーローだ";
        this.Cont_Robots_Sign_No_RoBox = "RoBoxがいなければ \n 動力もない";

        //Rate Us
        this.RateUs_Title = "評価してください！";
        this.RateUs_Body = "あなたの評価は私たちにとってとても重要です。 \n \n 今このゲームを評価しますか？";
        this.RateUs_Later = "あとで";
        this.RateUs_Sure = "はい";
        this.RateUs_Never = "しません";

        //Energy Window
        this.EnergyWindow_Title = "エネルギーが無くなりました！";
        this.EnergyWindow_BuyEnergy = "完全なゲームのロックを解除";
        this.EnergyWindow_Time = "次に充電されるまでの時間";
        this.EnergyWindow_Wait = "エネルギーが補充されるのを待つ";

        //Offers
        this.Offers_Title = "オファー";
        this.Offers_Claim = "獲得";
        this.Offers_GetFreeEnergy = "無料でエネルギーを入手";
        this.Offers_GetFreeEnergy_Details = "無料のビデオ広告を見る。";
        this.Offers_Invite10 = "バッテリーを+10入手して、エネルギーを増やしましょう。";
        this.Offers_Invite10_Details = "フェイスブックの友達を１０人招待すると遊べます。";
        this.Offers_Invite20 = "バッテリーを+20入手して、エネルギーを増やしましょう。";
        this.Offers_Invite20_Details = "フェイスブックの友達を２０人招待すると遊べます。";
        this.Offers_ExtendedBattery = "バッテリーを延長しました： ";
        this.Offers_FriendsPlaying = "人の友達が遊んでいます";


        //Store
        this.Store = "ショップ";
        this.Energy = "エネルギー";
        this.Battery = "バッテリー";
        this.RechargeTime = "充電時間";
        this.Redeem = "引き換える";
        this.RedeemInput = "引き換えコードを入力してください...";
        this.Energy_Details = "RoBoxは１つのレベルを遊ぶたびに１エネルギー消費します。";
        this.Battery_Details = "RoBoxの所有できるエネルギーの最大値。 \n 購入したバッテリーは最初は空です。";
        this.RechargeTime_Details = "１エネルギー充電するたびにかかる時間。";
        this.SkinUnlocked = "スキンの開放に成功しました！";
        this.EnergyAdded = "エネルギーの追加に成功しました！";
        this.BatteryExtended = "バッテリーの延長に成功しました！";
        this.RechargeTimeReduced = "充電時間の減少に成功しました！";
        this.LevelUnlocked = "レベルが解放されました";
        this.ErrorPurchaseFailed = "エラー！ 購入に失敗しました, 不明な商品";
        this.InvalidCode = "無効のコードです！";
        this.SuperUser = "スーパーユーザー！ 全てのェベルが解放されました";
        this.FullGameUnlocked = "フルゲームアンロック！";
        this.FullGameTitle = "限られたエネルギーにうんざり？";
        this.BuyFullGame = "$ 0.99でフルゲームを購入";

        //tutorial
        this.Tutorial_TapAndDrag = "タップとドラッグでRoBoxを動かせます。";
        this.Tutorial_BrownBox = "データクラスタを見つけるには、箱をそれぞれの場所に置かなくてはいけません。";
        this.Tutorial_Data = "データクラスタを集めれば、レベルをクリアできます。";
        this.Tutorial_Stars = "事故によって、RoBoxは外装を変える方法を忘れてしまいました。 メモリーカードを集めて、RoBoxが外装ユニットを再プログラムする手助けをしましょう。";
        this.Tutorial_Energy = "1つのレベルを遊ぶたびに、RoBoxは１エネルギー消費します。";
        this.Tutorial_Store = "メインメニューからRoBoxショップにアクセスし、エネルギーやアップグレードを購入しましょう。";
        this.Tutorial_Pinch = "画面をつまむとズームインやズームアウトができます。";
        this.Tutorial_ZoomBar = "設定画面でズームバーの表示非表示の設定ができます。";
        this.Tutorial_Undo = "間違えましたか？心配しないでください。\nやり戻しボタンで時間をさかのぼれます。";
        this.Tutorial_BlueBox = "青い箱を使うことで、青いスイッチを稼働できます。";
        this.Tutorial_BoxLock = "ロックボタンで、ボックスをホールドできます。";
        this.Tutorial_BoxUnlock = "アンロックボタンでホールドを解除しましょう。";
        this.Tutorial_TwoBoxes = "RoBoxは力強いので、一度に二つの箱を押せます。";
        this.Tutorial_Elevator = "エレベーターを使って上や下の階に行きましょう。";
        this.Tutorial_ElevatorUI = "スクリーン上にある矢印で、エレベーターの向きを指定します。";
        this.Tutorial_ElevatorHole = "RoBoxは、エレベーターホールをジャンプして移動することができます。";
        this.Tutorial_Spray = "箱をスプレーに持っていくと、塗り替えれます。";
        this.Tutorial_Laser = "レーザースイッチを使い、レーザーゲートを開きましょう。";
        this.Tutorial_LaserUI = "レーザースイッチの前に立ち、アクションボタンを押すことで、オフにできます。";
        this.Tutorial_VerticalPlatform = "箱を違うフロアに送るには、縦移動する足場を使いましょう。";
        this.Tutorial_RB11 = "RB-11と彼女のロケットには近づかないようにしましょう。";
        this.Tutorial_HorizontalPlatform = "横移動する足場を使って、箱を横に移動させることができます。";
        this.Tutorial_Portal = "ポータルの上に立ち、ポータルボタンを押すことで、テレポートできます。";
        this.Tutorial_OneWay = "一方向の足場を使って、RoBoxと箱をほかのサイドに送ることができます。";
        this.Tutorial_UW64 = "UW-64に近づいてはいけません \n 彼はとても危険です";
        this.Tutorial_LaserPlatform = "レーザーの足場が止まるまで通ることはできません。";
        this.Tutorial_MetalBox = "マグネットの下の鉄製の箱は押すことができます。";
        this.Tutorial_Door = "ドアを開くには、何か重いものでスイッチを押す必要があります。";
        this.Tutorial_VC32 = "VC-32には近づかないようにしましょう \n 彼はとても危険です";
        this.Tutorial_Camera = "CCTVカメラには近づかないでください。";
        this.Tutorial_Spikes = "スパイクには気を付けて！";
        this.Tutorial_BH21 = "ベルを使ってBH-21を起こしましょう。";
    }
}
#endregion

#region Language
/// <summary>
/// Acts as the key table for localisation. Each public field's exact name is the key that
/// LanguageLoader.StringName and LanguageManager.GetStringValue pass to reflection. Renaming a
/// field silently turns every look-up of the old name into null; it does not cause a compile error.
/// New text needs a field here plus an assignment in each language constructor.
/// </summary>
public class Language
{
	public string Title;
	public string Loading;
	public string Skip;
	public string Levels;
	public string Options;
	public string About;
	public string GiveFeedback;
	public string HaveASuggestion;
	public string Level;
	public string Cleared;
	public string Offers;
	public string GetFreeEnergy;
	public string Ops;
	public string YouLost;
	public string Bypass;
	public string Pause;
	public string Back;
	public string Skins;
	public string Required;
	public string UnlockNOW;
	public string Tutorial;
	public string PlusOneEnergy;
	public string ErrorSkippedVideo;
	public string ErrorFailedVideo;
	public string ErrorSomethingwrong;
	public string PleaseWait;

	//intro
	public string Scene0_RoBoCity_EnergyCenter;
	public string Scene0_10AM;
	public string Scene1_WhatsthatSound;
	public string Scene2_HeyWait;
	public string Scene4_Stop;
	public string Scene5_No;
	public string Scene6_HaHa;
	public string Scene8_AFewHoursLater;
	public string Scene10_OhNo;
	public string Scene12_DataCluster;
	public string Scene13_ICanRestoreTheLostEnergy;
	public string Scene11_Presents;
	public string Scene15_AndTheLastOne;
	public string Scene16_Yay;
	public string Scene20_AndTheRobots;
	public string Scene20_TheEnd;

	//Ending
	public string Cont_Power_Back;
	public string Cont_Robots_Sign;
	public string Cont_Robots_Sign_Thanks;
	public string Cont_Robots_Sign_Hero;
	public string Cont_Robots_Sign_No_RoBox;

	//Rate Us
	public string RateUs_Title;
	public string RateUs_Body;
	public string RateUs_Later;
	public string RateUs_Sure;
	public string RateUs_Never;

	//Energy Window
	public string EnergyWindow_Title;
	public string EnergyWindow_BuyEnergy;
	public string EnergyWindow_Time;
	public string EnergyWindow_Wait;

	//Offers
	public string Offers_Title;
	public string Offers_Claim;
	public string Offers_GetFreeEnergy;
	public string Offers_GetFreeEnergy_Details;
	public string Offers_Invite10;
	public string Offers_Invite10_Details;
	public string Offers_Invite20;
	public string Offers_Invite20_Details;
	public string Offers_ExtendedBattery;
	public string Offers_FriendsPlaying;

	//Store
	public string Store;
	public string Energy;
	public string Battery;
	public string RechargeTime;
	public string Redeem;
	public string RedeemInput;
    public string Energy_Details;
    public string Battery_Details;
    public string RechargeTime_Details;
	public string SkinUnlocked;
	public string EnergyAdded;
	/// <summary>
	/// Each field is looked up by name alone, so it doesn't matter that this one is declared
	/// between EnergyAdded and BatteryExtended rather than beside FullGameTitle.
	/// </summary>
	public string FullGameUnlocked;
	public string BatteryExtended;
	public string RechargeTimeReduced;
	public string LevelUnlocked;
	public string ErrorPurchaseFailed;
	public string InvalidCode;
	public string SuperUser;
	public string FullGameTitle;
	public string BuyFullGame;
	
	//tutorial
	public string Tutorial_TapAndDrag;
	public string Tutorial_BrownBox;
	public string Tutorial_Data;
	public string Tutorial_Stars;
	public string Tutorial_Energy;
	public string Tutorial_Store;
	public string Tutorial_Pinch;
	public string Tutorial_ZoomBar;
	public string Tutorial_Undo;
	public string Tutorial_BlueBox;
	public string Tutorial_BoxLock;
	public string Tutorial_BoxUnlock;
	public string Tutorial_TwoBoxes;
	public string Tutorial_Elevator;
	public string Tutorial_ElevatorUI;
	public string Tutorial_ElevatorHole;
	public string Tutorial_Spray;
	public string Tutorial_Laser;
	public string Tutorial_LaserUI;
	public string Tutorial_VerticalPlatform;
	public string Tutorial_RB11;
	public string Tutorial_HorizontalPlatform;
	public string Tutorial_Portal;
	public string Tutorial_OneWay;
	public string Tutorial_UW64;
	public string Tutorial_LaserPlatform;
	public string Tutorial_MetalBox;
	public string Tutorial_Door;
	public string Tutorial_VC32;
	public string Tutorial_Camera;
	public string Tutorial_Spikes;
	public string Tutorial_BH21;
}
#endregion

#region LanguageLoader
/// <summary>
/// Localises a single scene object once, when it awakes, using the language current at that moment.
/// Later calls to SetLanguage do not update it. Only a reload of the scene, as in
/// LanguageManager.Refresh, makes it pick up a new language.
/// </summary>
public class LanguageLoader : MonoBehaviour 
{
	/// <summary>
	/// Must match a public field name on Language exactly, including case, because GetField is
	/// called with it unchanged. An unknown or empty name yields null text instead of an error.
	/// </summary>
	public string StringName;

	/// <summary>
	/// Awake runs before Start on other objects in the scene, so scripts that read this object's
	/// text in Start already see the localised value.
	/// </summary>
	void Awake()
	{
        Text Text = GetComponent<Text>();
		if(Text != null)
		{
            // If the look-up fails, the returned null is assigned as is, so the label ends up with
            // no visible text.
            Text.text = LanguageManager.GetStringValueWithArabicFix(StringName);
		}
		else
		{
			// Handles objects that use a 3D TextMesh instead of a UI Text. If neither component is
			// present, Awake does nothing and the object keeps its authored text.
			TextMesh TextMesh = GetComponent<TextMesh>();
			if(TextMesh != null)
			{
				TextMesh.text = LanguageManager.GetStringValueWithArabicFix(StringName);
			}
		}
	}
}
#endregion

#region LanguageManager
/// <summary>
/// Its state is static, so it survives scene loads and is shared by every instance. The language
/// object starts as English while CurrentLanguage starts as None. Until a language is chosen,
/// look-ups therefore return English text, and FixArabic passes strings through unchanged.
/// </summary>
public class LanguageManager : MonoBehaviour 
{
	//hold the language data of the current language
	private static Language language = new English();

	//the language that is currently selected
	public static SupportedLanguages CurrentLanguage = SupportedLanguages.None;
	private static Dictionary<string, int> pk;

	//sets the current language by its name
	public void SetLanguage(string Language)
	{
        // Keys are compared as exact, case-sensitive strings. Any other value, including null,
        // matches no case and leaves both the language object and CurrentLanguage as they were.
        // Adding a language needs a case here, a case in the static overload and an enum member.
        switch (Language)
		{
			case "English":
				language = new English();
				CurrentLanguage = SupportedLanguages.English;
				break;
			case "Mandarin":
				language = new Mandarin();
				CurrentLanguage = SupportedLanguages.Mandarin;
				break;
			case  "Cantonese":
				language = new Cantonese();
				CurrentLanguage = SupportedLanguages.Cantonese;
				break;
			case "French":
				language = new French();
				CurrentLanguage = SupportedLanguages.French;
				break;
			case "Spanish":
				language = new Spanish();
				CurrentLanguage = SupportedLanguages.Spanish;
				break;
			case "German":
				language = new German();
				CurrentLanguage = SupportedLanguages.German;
				break;
			// Choosing Arabic is the only case that changes later look-ups beyond the text itself,
			// because FixArabic checks CurrentLanguage and starts reshaping every string.
			case "Arabic":
				language = new Arabic();
				CurrentLanguage = SupportedLanguages.Arabic;
				break;
			case "Indonesian":
				language = new Indonesian();
				CurrentLanguage = SupportedLanguages.Indonesian;
				break;
            case "Japanese":
                language = new Japanese();
                CurrentLanguage = SupportedLanguages.Japanese;
                break;
		}
	}

	/// <summary>
	/// Rebuilds the language object from CurrentLanguage, which is public and static and can be
	/// assigned directly. For example, once CurrentLanguage has been set to Japanese, this call
	/// installs a new Japanese instance. It does not reload the scene, so existing LanguageLoader
	/// labels keep their old text.
	/// </summary>
	public static void SetLanguage()
	{
		// None has no case, so calling this while CurrentLanguage is None keeps whatever language
		// object is already installed; at start-up that is English.
		switch (CurrentLanguage)
		{
			case SupportedLanguages.English:
				language = new English();
				break;
			case SupportedLanguages.Mandarin:
				language = new Mandarin();
				break;
			case SupportedLanguages.Cantonese:
				language = new Cantonese();
				break;
			case SupportedLanguages.French:
				language = new French();
				break;
			case SupportedLanguages.Spanish:
				language = new Spanish();
				break;
			case SupportedLanguages.Indonesian:
				language = new Indonesian();
				break;
			case SupportedLanguages.German:
				language = new German();
				break;
			case SupportedLanguages.Arabic:
				language = new Arabic();
				break;
            case SupportedLanguages.Japanese:
                language = new Japanese();
                break;
        }

	}

	/// <summary>
	/// Applies a language change to labels already on screen. Reloading Main recreates the scene's
	/// objects, so every LanguageLoader runs Awake again and reads the newly installed language.
	/// </summary>
	public void Refresh()
	{
		// Time.timeScale is global and persists across scene loads, so it is reset first;
		// otherwise the reloaded scene would run at whatever speed was last set.
		Resume();
		SceneLoader.LoadScene("Main");
	}

	public void Resume()
	{
		// Sets game time back to normal speed; 1 is real-time, and smaller values slow or stop
		// time-scaled updates.
		Time.timeScale = 1;
	}

	//shapes the sentence for right-to-left display when the current language is Arabic
	public static string FixArabic(string sentence)
	{
		// The check reads the static CurrentLanguage rather than the installed language object.
		// Assigning CurrentLanguage without calling SetLanguage would therefore reshape text that
		// is still in the old language.
		if (CurrentLanguage == SupportedLanguages.Arabic)
		{
            // ArabicFixer rewrites the string so Arabic letters take their joined forms and read
            // correctly in Unity text components, which do not shape right-to-left scripts on
            // their own.
            return  ArabicSupport.ArabicFixer.Fix(sentence);
			
		}
		return  sentence;
	}

	//called whenever a text needs updating
	public static string GetStringValue(string name)
	{
		//using reflection to get the value of the string by variable name.
		try
		{
			// GetField finds only public fields, matching the name exactly. For example, with
			// Indonesian installed, "Tutorial_Spray" returns that constructor's sentence. An
			// unknown name makes GetField return null, so GetValue throws, and a known field whose
			// value was never assigned makes ToString throw. Both exceptions end up in the catch
			// below.
			return language.GetType().GetField(name).GetValue(language).ToString();
		}
		catch
		{
			// Every failure becomes null: an unknown name, a null name or an unassigned field.
			// Callers get no exception and no message, so a missing label shows up only as empty
			// text.
			return null;
		}
	}

	/// <summary>
	/// A null from GetStringValue goes straight into FixArabic. In non-Arabic languages it is
	/// returned unchanged as null; in Arabic it reaches ArabicFixer.Fix as null.
	/// </summary>
	public static string GetStringValueWithArabicFix(string name)
	{
		//adds the arabic fix when the value is gotten.
		return FixArabic(GetStringValue(name));
	}


	//this is the list of the supported languages.
	public enum SupportedLanguages
	{
		/// <summary>
		/// None is 0, the default value of the enum, and marks that no language has been picked
		/// yet. The members after it are numbered by position, from English = 1 to Japanese = 9.
		/// </summary>
		None = 0,
		English,
		Mandarin,
		French,
		Spanish,
		Indonesian,
		German,
		Arabic,
        /// <summary>
        /// Cantonese is 8 here even though the switches list it third. Inserting a member above it
        /// would change the numbers of every member that follows.
        /// </summary>
        Cantonese,
        Japanese
    }

}
#endregion

#endregion
