/*
 * Reads one menu definition through ReadXML_Data and prints it to the console. The four
 * command-line arguments are passed to it as ID, language, OEM and XML name. Main builds one
 * reader, prints the menu-wide values, then prints each button by index, and ends with the icon
 * and bitmap lists joined by commas.
 */
namespace TeldeTo
{
	#region using

	using System;

	//端子台図エディタ Program.cs
	//
	//	ReadXML_Data でメニューを読み、その内容を表示する例
	//

	#endregion using

	///<summary>
	///【クラス概略】コマンドラインで指定したメニューを表示する例
	///</summary>
	public class Program
	{
		#region メイン

		///<summary>
		///【メソッド概略】ID・言語・OEM・XML名を受け取り、メニューの内容を表示します
		///</summary>
		///<param name="args">ID 言語 OEM XML名（例: 1 _English _FENBENOR MainMenu）</param>
		///<returns>終了コード</returns>
		public static int Main(string[] args)
		{
			// Any other argument count prints the usage line to standard error and exits with code
			// 1.
			if (args.Length != 4)
			{
				Console.Error.WriteLine("usage: Example.exe <ID> <language> <OEM> <xmlName>");
				return 1;
			}

			// A non-numeric ID makes int.Parse throw, and an unknown XML name makes the
			// constructor throw. Neither is caught, so such input ends the process with an
			// unhandled exception rather than code 1.
			ReadXML_Data menu = new ReadXML_Data(int.Parse(args[0]), args[1], args[2], args[3]);

			Console.WriteLine("title:       " + menu.GetTitle());
			Console.WriteLine("version:     " + menu.GetVersionNumString());
			Console.WriteLine("version bmp: " + menu.GetVersionBmpPath());
			Console.WriteLine("small menu:  " + menu.GetSmallMenuPath());
			Console.WriteLine("toolbar:     " + menu.GetDispToolBarFlag());
			Console.WriteLine("graphs: " + menu.GetGraphCount() + ", modules: " + menu.GetModuleCount() + ", all: " + menu.allCount);

			// allCount bounds the loop, so every index passed to the per-button getters stays in
			// range.
			for (int i = 0; i < menu.allCount; i++)
			{
				Console.WriteLine("button " + i + ": " + menu.GetMenuName(i) + " | " + menu.GetClassName(i) + " | " + menu.GetExeTitleName(i) + " | " + menu.GetExeName(i) + " | " + menu.GetCmdLine(i));
			}

			Console.WriteLine("small icons:   " + string.Join(", ", menu.GetSmallIcoPath()));
			Console.WriteLine("large default: " + string.Join(", ", menu.GetLargeBmpBackImage()));
			Console.WriteLine("large pressed: " + string.Join(", ", menu.GetLargeBmpPressImage()));
			return 0;
		}

		#endregion メイン
	}
}
