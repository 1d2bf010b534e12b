using UnityEngine;
using AppodealAds.Unity.Api;

public class clicktoloadinterstitial1 : MonoBehaviour {

	public GUISkin main;
	public Texture2D play;
	public Texture2D restart;
	public Texture2D home;
	public Texture2D pause;
		/// <summary>
		/// Static, so its value survives level reloads; Start resets it.
		/// </summary>
		public static int menu;
		public int levelo;
		void Start () {//Для того чтобы после смерти при перезагрузке меню было закрыто
			menu = 0;
		}
		void OnGUI () {
			GUI.skin = main;
				if (menu==0){//Кнопка для паузы
						// Square of side width/15 in the top-right corner, e.g. 128 px at 1920
						// wide.
						if (GUI.Button (new Rect(Screen.width - Screen.width/15,0,Screen.width/15,Screen.width/15),pause)) {
								driftklub.drift=false;//Что-бы машина не ехала и колесо не крутилась
								Time.timeScale=0;//Стоп игры 
								menu=1;//Открылось менб
						}}
		if (menu == 1) {
						// Buttons sit at 2/9, 4/9 and 6/9 of screen width, each width/9 square.
						if (GUI.Button (new Rect (Screen.width / 9 * 2, Screen.height / 3,Screen.width / 9,Screen.width / 9), home)) {
								// timeScale persists across level loads, so it must be restored
								// first.
								Time.timeScale = 1;//Запуск игры чтобы игра при загрузке не стояла
								Application.LoadLevel (0);//Загрузка уровня 0 (Там сейчас главное меню)
						}
						if (GUI.Button (new Rect (Screen.width / 9 *4, Screen.height / 3,Screen.width / 9,Screen.width / 9), play)) {
								menu = 0;//Закрытие менб
								Time.timeScale = 1;//Чтобы игра не стояла

						}
						if (GUI.Button (new Rect (Screen.width / 9 *6, Screen.height / 3,Screen.width / 9,Screen.width / 9), restart)) {
								Time.timeScale = 1;//Запуск игры чтобы игра при загрузке не стояла
								Application.LoadLevel (levelo);//Перезапуск уровня
						}
				}
		}

}
