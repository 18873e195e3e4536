/*
 * xUnit tests that build ReadXML_Data from an ID, language, OEM and XML name, then check what it
 * returns. Each test builds its own reader. The expected strings come from the bundled menu data,
 * so a change to that data must be matched here.
 */
namespace TeldeTo
{
	#region using

	using System;
	using System.Threading;
	using Xunit;

	//端子台図エディタ ReadXML_DataTests.cs
	//
	//	同梱のメニューデータ（CreateResource）を ReadXML_Data で読むテスト
	//

	#endregion using

	///<summary>
	///【クラス概略】ReadXML_Data の読み取りを確かめるテスト
	///</summary>
	public class ReadXML_DataTests
	{
		#region ファイルの選択

		///<summary>
		///【メソッド概略】言語とOEMで埋め込みXMLが選ばれる（英語以外は Japan、_FENBENOR 以外は標準）
		///</summary>
		[Theory]
		[InlineData("_English", "_FENBENOR", "Terminal Block Diagram Editor Main Menu (English US, FENBENOR)")]
		[InlineData("_English", "_Standard", "Terminal Block Diagram Editor Main Menu (English US, Standard)")]
		[InlineData("_English_Fib", "_FENBENOR", "Terminal Block Diagram Editor Main Menu (English US Fib, FENBENOR)")]
		[InlineData("_English_Fib", "_Standard", "Terminal Block Diagram Editor Main Menu (English US Fib, Standard)")]
		[InlineData("_French", "_FENBENOR", "端子台図エディタ メインメニュー（日本語・FENBENOR）")]
		[InlineData("_Japanese", null, "端子台図エディタ メインメニュー（日本語・標準）")]
		public void TitleComesFromTheFileOfLanguageAndOem(string culString, string oemString, string title)
		{
			// The title tells which file was chosen. "_French" with "_FENBENOR" gives the Japanese
			// FENBENOR title, and a null OEM is accepted and gives the standard file.
			Assert.Equal(title, new ReadXML_Data(1, culString, oemString, "MainMenu").GetTitle());
		}

		///<summary>
		///【メソッド概略】ID 0 は CreateResource.resources.dll の表から文化に合わせて読む
		///</summary>
		[Theory]
		[InlineData("_English_Fib", "Terminal Block Diagram Editor Windows Menu (English)")]
		[InlineData("_Japanese", "端子台図エディタ Windowsメニュー（日本語）")]
		public void WindowsMenuComesFromTheTableOfTheCulture(string culString, string title)
		{
			// The OEM is "_FENBENOR" in both cases, yet neither title names it. With ID 0, only
			// the culture changes the result, and "_English_Fib" reads the English table.
			Assert.Equal(title, new ReadXML_Data(0, culString, "_FENBENOR", "MainMenu").GetTitle());
		}

		///<summary>
		///【メソッド概略】どのファイルにも無いXML名はコンストラクタで失敗する
		///</summary>
		[Theory]
		[InlineData(0)]
		[InlineData(1)]
		public void UnknownXmlNameFailsInTheConstructor(int nID)
		{
			// ThrowsAny accepts any exception type, so this only pins that construction fails, not
			// how.
			Assert.ThrowsAny<Exception>(() => new ReadXML_Data(nID, "_English", "_Standard", "NoSuchMenu"));
		}

		#endregion ファイルの選択

		#region 文化情報

		///<summary>
		///【メソッド概略】コンストラクタがスレッドの文化情報を設定する
		///</summary>
		[Theory]
		[InlineData("_English", "en-US")]
		[InlineData("_English_Fib", "en-US")]
		[InlineData("_Japanese", "ja-JP")]
		public void ConstructorSetsTheThreadCulture(string culString, string culture)
		{
			// The reader is discarded: the test checks only the constructor's side effect. That
			// culture stays set on the current thread after the test.
			new ReadXML_Data(1, culString, "_Standard", "MainMenu");

			Assert.Equal(culture, Thread.CurrentThread.CurrentCulture.Name);
			Assert.Equal(culture, Thread.CurrentThread.CurrentUICulture.Name);
		}

		#endregion 文化情報

		#region ボタン

		///<summary>
		///【メソッド概略】グラフ・モジュール・全ボタン・タグの数
		///</summary>
		[Fact]
		public void CountsGraphsModulesAndTags()
		{
			ReadXML_Data menu = new ReadXML_Data(1, "_Japanese", "_Standard", "MainMenu");

			// In the Japanese standard MainMenu, 1 graph plus 2 modules matches allCount of 3.
			Assert.Equal(1, menu.GetGraphCount());
			Assert.Equal(2, menu.GetModuleCount());
			Assert.Equal(3, menu.allCount);
			// GetTagCount takes an XPath; here it matches 3 nodes, the same as the button count.
			Assert.Equal(3, menu.GetTagCount("/root/argment"));
		}

		///<summary>
		///【メソッド概略】番号で1ボタンを読み、範囲外の番号は "" になる
		///</summary>
		[Fact]
		public void ReadsOneButtonByIndex()
		{
			ReadXML_Data menu = new ReadXML_Data(1, "_English", "_Standard", "MainMenu");

			// Valid indexes are 0 to 2 in this file.
			Assert.Equal("Parts List", menu.GetMenuName(2));
			Assert.Equal("TeldeTo.PartsList", menu.GetClassName(2));
			Assert.Equal("Parts List Output", menu.GetExeTitleName(2));
			Assert.Equal("WiringGraph.exe", menu.GetExeName(1));
			Assert.Equal("/new", menu.GetCmdLine(0));
			// Index 3 is one past the last button and yields "" instead of throwing.
			Assert.Equal("", menu.GetMenuName(3));
		}

		///<summary>
		///【メソッド概略】全ボタンの一覧と、一致しないXPathの空配列
		///</summary>
		[Fact]
		public void ReadsTheListsOfAllButtons()
		{
			ReadXML_Data menu = new ReadXML_Data(1, "_English_Fib", "_FENBENOR", "MainMenu");

			// The expected arrays line up by position, so entry 0 of each list belongs to the same
			// button.
			Assert.Equal(new[] { "Terminal Block Diagram", "Wiring Graph" }, menu.GetAllMenuName());
			Assert.Equal(new[] { "Icon\\Terminal.ico", "Icon\\Graph.ico" }, menu.GetSmallIcoPath());
			Assert.Equal(new[] { "Bitmap\\Terminal.bmp", "Bitmap\\Graph.bmp" }, menu.GetLargeBmpBackImage());
			Assert.Equal(new[] { "Bitmap\\Terminal_P.bmp", "Bitmap\\Graph_P.bmp" }, menu.GetLargeBmpPressImage());
			// An XPath with no match yields an empty array, not null.
			Assert.Empty(menu.GetDefString("/root/noSuchTag"));
		}

		#endregion ボタン

		#region メニュー全体の値

		///<summary>
		///【メソッド概略】バージョン・ビットマップ・ツールバー表示フラグ（0 なら非表示）
		///</summary>
		[Fact]
		public void ReadsTheMenuWideValues()
		{
			ReadXML_Data japan = new ReadXML_Data(1, "_Japanese", "_Standard", "MainMenu");
			ReadXML_Data english = new ReadXML_Data(1, "_English", "_Standard", "MainMenu");

			// Both readers use the same ID and XML name, so the differences below come only from
			// the language file.
			Assert.Equal("1.0.0", japan.GetVersionNumString());
			Assert.Equal("Bitmap\\VersionJ.bmp", japan.GetVersionBmpPath());
			Assert.Equal("Bitmap\\SmallMenu.bmp", japan.GetSmallMenuPath());
			Assert.True(japan.GetDispToolBarFlag());
			// The English standard file hides the toolbar while the Japanese one shows it.
			Assert.False(english.GetDispToolBarFlag());
		}

		#endregion メニュー全体の値
	}
}
