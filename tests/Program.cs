namespace TeldeTo
{
	#region using

	using Xunit.Runner.InProc.SystemConsole;

	//端子台図エディタ Program.cs
	//
	//	テスト実行ファイルの入口
	//

	#endregion using

	///<summary>
	///【クラス概略】テストを実行する入口
	///</summary>
	public class Program
	{
		#region メイン

		///<summary>
		///【メソッド概略】ConsoleRunner.Run と同じくテストを実行します。Run が終了後に起動するスレッドプールの待機処理は、
		///終了中のmonoがそのスレッドを中断する時に落ちることがあるため、起動しません
		///</summary>
		///<param name="args">xunit のコマンドライン引数</param>
		///<returns>終了コード</returns>
		public static int Main(string[] args)
		{
			using (ConsoleRunner runner = new ConsoleRunner(args))
			{
				return runner.EntryPoint().GetAwaiter().GetResult();
			}
		}

		#endregion メイン
	}
}
