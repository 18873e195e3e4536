namespace TeldeTo
{
	#region using

	using System.Collections;
	using System.Globalization;
	using System.IO;
	using System.Reflection;
	using System.Resources;
	using System.Text;
	using System.Threading;
	using System.Windows.Forms;
	using System.Xml;
	using System.Xml.XPath;

	//端子台図エディタ ReadXML_Data.cs --ver1.0.0--
	//
	//	XMLからデータを取得するクラス
	//

	#endregion using

	///<summary>
	///【クラス概略】XMLからデータを取得するクラス
	///</summary>
	public class ReadXML_Data
	{
		#region 変数宣言

		///<summary>モジュールボタン・グラフボタン数</summary>
		public int allCount;

		/// <summary>グラフボタン数</summary>
		private int graphCount;

		/// <summary>モジュールボタン数</summary>
		private int moduleCount;

		/// <summary>ユーザーを特定する為の番号</summary>
		private int m_nID;

		/// <summary>バージョン情報（日本語か英語）</summary>
		private string m_verInfoStr;

		/// <summary>文化情報　(使用する言語指定)</summary>
		private string m_culInfoStr;

		/// <summary>IDラベル（メニュータイトル表記文）</summary>
		private string m_oemStr;

		/// <summary>XMLの名前</summary>
		private string m_xmlName;

		#endregion 変数宣言

		#region コンストラクタ

		///<summary>
		///【メソッド概略】コンストラクタ
		///</summary>
		///<param name="nID">ユーザーを特定する為の番号</param>
		///<param name="culString">バージョン情報（日本語か英語）</param>
		///<param name="oemString">IDラベル（メニュータイトル表記文）</param>
		///<param name="xmlName">XMLの名前</param>
		///<returns>無し</returns>--ver1.0.0--
		public ReadXML_Data(int nID, string culString, string oemString, string xmlName)
		{
			//メニュータイトルの表記文を変更
			this.SetOemStr(oemString);

			//CultureInfoクラスから文化情報を取得して、条件に合わせて取得する
			this.SetCultureStr(culString);

			//取得するメニューボタンを設定させる為の番号 ※0→Winメニュー用
			this.SetObjInstanceID(nID);

			//メニューボタン単体の名前
			this.SetXMLName(xmlName);

			//グラフボタン・モジュールボタン・全ボタンの数を取得
			this.SetCount();
		}

		#endregion コンストラクタ

		#region ボタン数取得メソッド

		///<summary>
		///【メソッド概略】モジュールボタン・グラフボタン数と総ボタン数をカウントします
		///</summary>
		///<param name="">なし</param>
		///<returns>なし</returns>--ver1.0.0--
		private void SetCount()
		{
			//グラフボタン数とモジュールボタン数そして、総ボタン数をカウントします
			this.allCount = this.GetGraphCount() + this.GetModuleCount();
		}

		/// <summary>
		///【タイトル】ボタン情報が入ったXMLデータをStreamで取得
		/// </summary>
		/// <returns>ボタン情報が入ったStream</returns>--ver1.0.0--
		private Stream GetStream()
		{
			string start, end, dllFile;
			Assembly assm;
			string resFile;
			ResourceManager rm;
			string xmlString;

			#region Windowsメニュー用のXMLを取る場合

			//0番をWindows用にします。

			// Two sources: ID 0 reads a named string from the satellite resource table for the
			// current culture; any other ID reads an embedded XML file from the CreateResource
			// assembly, chosen by language and OEM.
			if (m_nID == 0)
			{
				start = "CreateResource";
				end = ".resources.dll";
				dllFile = start + end;

				//CreateResourceに書かれているxmlデータを代入用のAssembly
				assm = Assembly.LoadFrom(Application.StartupPath + "\\" + dllFile);
				// The table name carries the culture, e.g.
				// "CreateResource.Properties.Resources.en-US", so it depends on SetCultureStr
				// having run before this.
				resFile = start + ".Properties.Resources." + m_culInfoStr;

				rm = new ResourceManager(resFile, assm);

				//CreateResourceのxmlデータを全て取得し変数代入
				xmlString = rm.GetString(m_xmlName, Thread.CurrentThread.CurrentCulture);

				//MemoryStreamは、メモリのストリーム
				//コンストラクタのparamsは、byte型配列を宣言する時に使われます
				//つまり、text型をbyte型に変換してMemoryStreamで返している
				return new MemoryStream(Encoding.UTF8.GetBytes(xmlString));
			}

			#endregion Windowsメニュー用のXMLを取る場合

			#region それ以外のボタンのXMLを取る場合

			else
			{
				//リソースアセンブリに埋め込まれたxmlデータのストリームを返します。

				start = "CreateResource";

				//日本語なのか英語なのか判断し、フィールド変数代入
				if (m_verInfoStr == "_English")
				{
					resFile = "English_US";
				}
				else if (m_verInfoStr == "_English_Fib")
				{
					resFile = "English_US_Fib";
				}
				else
				{
					resFile = "Japan";
				}

				//OEMが「FENBENOR」なら、フィールド変数に代入
				if (m_oemStr == "_FENBENOR")
				{
					// The OEM suffix is appended after the language part, e.g. "_English" with
					// "_FENBENOR" gives "English_US_FENBENOR", so the resource name becomes
					// CreateResource.bin.XML.English_US_FENBENOR.<xmlName>.xml.
					resFile += "_FENBENOR";
				}

				//ファイル名を作成
				end = "." + m_xmlName + ".xml";

				//CreateResource用のstart
				assm = Assembly.Load(start);

				//「リソース名.bin.XML.言語.xml名.xml」のリソースを取得
				// GetManifestResourceStream returns null when no resource has that name, so a
				// missing language/OEM combination fails later, when the XPathDocument is built.
				return assm.GetManifestResourceStream(start + ".bin.XML." + resFile + end);
			}
			#endregion それ以外のボタンのXMLを取る場合
		}

		#endregion ボタン数取得メソッド

		#region データを各要素ごとに取得するメソッド郡

		#region 共通初期動作メソッド

		/// <summary>
		/// 【メソッド概略】文化情報　(使用する言語指定)
		/// </summary>
		/// <param name="culInfo">バージョン情報（日本語か英語）</param>
		/// <returns>なし</returns>--ver1.0.0--
		private void SetCultureStr(string culInfo)
		{
			//バージョン情報をフィールド変数に代入
			m_verInfoStr = culInfo;

			//CultureInfo（カルチャー情報）
			CultureInfo cultureInfo;

			//文化情報が日本語か英語かを調べて代入します
			if ((culInfo == "_English") || (culInfo == "_English_Fib"))
			{
				// Both English variants map to the same culture; they differ only in the
				// embedded-file name chosen in GetStream.
				m_culInfoStr = "en-US";
			}
			else
			{
				m_culInfoStr = "ja-JP";
			}

			//指定された名称に対応する CultureInfo クラスの新しいインスタンスを初期化します。
			cultureInfo = new CultureInfo(m_culInfoStr, true);

			// m_culInfoStr is always "en-US" or "ja-JP" here, so the thread cultures are always
			// replaced; this changes formatting and UI culture for the whole calling thread, not
			// just this object.
			if (m_culInfoStr != "")
			{
				Thread.CurrentThread.CurrentUICulture = cultureInfo;
				Thread.CurrentThread.CurrentCulture = cultureInfo;
			}
		}

		/// <summary>
		/// 【メソッド概略】IDラベル（メニュータイトル表記文）
		/// </summary>
		/// <param name="oemInfo">OEMによるタイトル表記</param>
		/// <returns>なし</returns>--ver1.0.0--
		private void SetOemStr(string oemInfo)
		{
			// Any value other than "_FENBENOR", including null or empty, falls back to
			// "_FenteVia"; only "_FENBENOR" changes the embedded-file name.
			if (oemInfo == "_FENBENOR")
			{
				m_oemStr = "_FENBENOR";
			}
			else
			{
				m_oemStr = "_FenteVia";
			}
		}

		/// <summary>
		/// 【メソッド概略】ユーザーを特定する為の番号を取得
		/// </summary>
		/// <param name="nID">ユーザーを特定する番号</param>
		/// <returns>なし</returns>--ver1.0.0--
		private void SetObjInstanceID(int nID)
		{
			m_nID = nID;
		}

		/// <summary>
		/// 【タイトル】メニューボタンのxmlの名称をフィールド変数に代入
		/// </summary>
		/// <param name="xmlName">XMLの名称</param>
		/// <returns>なし</returns>--ver1.0.0--
		private void SetXMLName(string xmlName)
		{
			m_xmlName = xmlName;
		}

		#endregion 共通初期動作メソッド

		#region ボタンをくくる要素データ取得

		/// <summary>
		/// 【タイトル】指定したXPathのStringデータを取得（指定した番号のデータ）
		/// </summary>
		/// <returns>xPathのStringデータ</returns>--ver1.0.0--
		public string GetDefString(string xPath, int Num)
		{
			int count = 0;

			// Every call opens and parses the whole XML again, so reading N buttons one by one
			// parses the document N times.
			XPathDocument tWindowDoc = new XPathDocument(this.GetStream());

			XPathNavigator tWindowNav = tWindowDoc.CreateNavigator();

			//エレメント名、属性名要素を見つける
			XPathNodeIterator tWindowNavIter = tWindowNav.Select(xPath);

			// Num is a zero-based index into the matched nodes in document order; a negative or
			// too-large index finds no match.
			while (tWindowNavIter.MoveNext())
			{
				if (count == Num)
				{
					return tWindowNavIter.Current.Value;
				}

				++count;
				
			}
			// An empty string is returned both when the index is out of range and when the node
			// exists but is empty; callers cannot tell the two apart.
			return "";
		}


		/// <summary>
		/// 【タイトル】指定したXPathのStringデータを取得
		/// </summary>
		/// <param name="xPath">XPath</param>
		/// <returns>xPathのStringデータ</returns>--ver1.0.0--
		public string[] GetDefString(string xPath)
		{
			XPathDocument tWindowDoc = new XPathDocument(GetStream());

			XPathNavigator tWindowNav = tWindowDoc.CreateNavigator();

			XPathNodeIterator tWindowNavIter = tWindowNav.Select(xPath);

			ArrayList aryString = new ArrayList();

			while (tWindowNavIter.MoveNext())
			{
				aryString.Add(tWindowNavIter.Current.Value);
			}
			// Never returns null: when no node matches, the result is an empty array.
			return (string[])aryString.ToArray(typeof(string));
		}

		/// <summary>
		/// 【メソッド概略】グラフボタン数を取得
		/// </summary>
		/// <param name="">なし</param>
		/// <returns>グラフボタン数</returns>--ver1.0.0--
		public int GetGraphCount()
		{
			XPathDocument tWindowDoc = new XPathDocument(this.GetStream());

			XPathNavigator tWindowNav = tWindowDoc.CreateNavigator();

			// Only exeName elements whose bootID is exactly 'graph' are counted; other or missing
			// bootID values are in neither count.
			XPathNodeIterator tWindowNavIter = tWindowNav.Select("/root/argment/exeName[@bootID='graph']");

			ArrayList array = new ArrayList();

			while (tWindowNavIter.MoveNext())
			{
				array.Add(tWindowNavIter.Current.Value);
			}
			// The values are collected only to be counted; the result equals the number of
			// matching nodes.
			return array.Count;
		}

		/// <summary>
		/// 【メソッド概略】モジュールボタン数を取得
		/// </summary>
		/// <returns>モジュールボタン数</returns>--ver1.0.0--
		public int GetModuleCount()
		{
			XPathDocument tWindowDoc = new XPathDocument(this.GetStream());

			XPathNavigator tWindowNav = tWindowDoc.CreateNavigator();

			XPathNodeIterator tWindowNavIter = tWindowNav.Select("/root/argment/exeName[@bootID='exe']");

			ArrayList array = new ArrayList();

			while (tWindowNavIter.MoveNext())
			{
				array.Add(tWindowNavIter.Current.Value);
			}
			return array.Count;
		}

		/// <summary>
		/// 【タイトル】指定したXPathのタグの数を取得
		/// </summary>
		/// <returns>タグの数</returns>--ver1.0.0--
		public int GetTagCount(string xPath)
		{
			int nCount = 0;
			XPathDocument tWindowDoc = new XPathDocument(this.GetStream());
			XPathNavigator tWindowNav = tWindowDoc.CreateNavigator();
			XPathNodeIterator tWindowNavIter = tWindowNav.Select(xPath);

			while (tWindowNavIter.MoveNext())
			{
				nCount++;
			}
			return nCount;
		}
		#endregion ボタンをくくる要素データ取得

		#region ボタン要素データ取得

		/// <summary>
		/// 【メソッド概略】表題の文字列 XPath->"/root/titleName"を取得
		/// </summary>
		/// <param name="">なし</param>
		/// <returns>表題</returns>--ver1.0.0--
		public string GetTitle()
		{
			return GetDefString("/root/titleName", 0);
		}

		/// <summary>
		/// 【メソッド概略】メニュー名称 XPath->"/root/argment/MenuName"を取得
		/// </summary>
		/// <param name="menuNum">何ボタン目か</param>
		/// <returns>メニュー名称</returns>--ver1.0.0--
		public string GetMenuName(int menuNum)
		{
			// The index counts MenuName nodes, so it only lines up with the other per-button
			// getters when every argment entry has each element, in the same order.
			return GetDefString("/root/argment/MenuName", menuNum);
		}

		/// <summary>
		/// 【タイトル】小アイコン XPath->"/root/argment/SmallIco"を取得
		/// </summary>
		/// <returns>小アイコン</returns>--ver1.0.0--
		public string[] GetSmallIcoPath()
		{
			return GetDefString("/root/argment/SmallIco");
		}

		/// <summary>
		/// 【メソッド概略】メニュー名称 XPath->"/root/argment/MenuName"を取得
		/// </summary>
		/// <returns>All メニュー</returns>--ver1.0.0--
		public string[] GetAllMenuName()
		{
			return GetDefString("/root/argment/MenuName");
		}

		/// <summary>
		/// 【メソッド概略】機能のクラス名 XPath->"/root/argment/className"
		/// </summary>
		/// <param name="menuNum">何ボタン目か</param>
		/// <returns>機能のクラス名</returns>--ver1.0.0--
		public string GetClassName(int menuNum)
		{
			return GetDefString("/root/argment/className", menuNum);
		}

		/// <summary>
		/// 【メソッド概略】機能のEXE名 XPath->"/root/argment/exetitle"を取得
		/// </summary>
		/// <param name="menuNum">何ボタン目か</param>
		/// <returns>機能のEXE名</returns>--ver1.0.0--
		public string GetExeTitleName(int menuNum)
		{
			return GetDefString("/root/argment/exetitle", menuNum);
		}

		/// <summary>
		/// 【メソッド概略】EXE名 XPath->"/root/argment/exeName"を取得
		/// </summary>
		/// <param name="menuNum">何ボタン目か</param>
		/// <returns>EXE名</returns>--ver1.0.0--
		public string GetExeName(int menuNum)
		{
			// This indexes across all exeName nodes whatever their bootID, while allCount counts
			// only 'graph' and 'exe' ones.
			return GetDefString("/root/argment/exeName", menuNum);
		}

		/// <summary>
		/// 【メソッド概略】コマンドラインパラメータ XPath->"/root/argment/cmdLine"を取得
		/// </summary>
		/// <param name="menuNum">何ボタン目か</param>
		/// <returns>コマンドラインパラメータ</returns>--ver1.0.0--
		public string GetCmdLine(int menuNum)
		{
			return GetDefString("/root/argment/cmdLine", menuNum);
		}

		/// <summary>
		/// 【メソッド概略】ビットマップフルパス XPath->"/root/argment/LargeDefBmp"を取得
		/// </summary>
		/// <param name="">なし</param>
		/// <returns>ビットマップのフルパス</returns>--ver1.0.0--
		public string[] GetLargeBmpBackImage()
		{
			return GetDefString("/root/argment/LargeDefBmp");
		}

		/// <summary>
		/// 【メソッド概略】ビットマップフルパス(ボタン押下) XPath->"/root/argment/LargePressBmp"を取得
		/// </summary>
		/// <returns>ビットマップのフルパス</returns>--ver1.0.0--
		public string[] GetLargeBmpPressImage()
		{
			return GetDefString("/root/argment/LargePressBmp");
		}

		/// <summary>
		/// 【メソッド概略】ビットマップフルパス XPath->"/root/SmallMenu"を取得
		/// </summary>
		/// <returns>ビットマップのフルパス</returns>--ver1.0.0--
		public string GetSmallMenuPath()
		{
			return GetDefString("/root/SmallMenu", 0);
		}

		/// <summary>
		/// 【メソッド概略】バージョンビットマップフルパス XPath->"/root/VersionInfo"を取得
		/// </summary>
		/// <returns>バージョンビットマップフルパス</returns>--ver1.0.0--
		public string GetVersionBmpPath()
		{
			return GetDefString("/root/VersionInfo", 0);
		}

		/// <summary>
		/// 【メソッド概略】ツールバー表示フラグ XPath->"/root/ToolBarDisp"を取得
		/// </summary>
		/// <returns>ツールバー表示</returns>--ver1.0.0--
		public bool GetDispToolBarFlag()
		{
			// Only the exact text "0" hides the toolbar; a missing element gives "" and so shows
			// it.
			if (GetDefString("/root/ToolBarDisp", 0) == "0")
			{
				return false;
			}
			else
			{
				return true;
			}
		}

		/// <summary>
		/// 【メソッド概略】バージョン情報 XPath->"/root/version"を取得
		/// </summary>
		/// <param name="">なし</param>
		/// <returns>バージョン情報</returns>--ver1.0.0--
		public string GetVersionNumString()
		{
			return GetDefString("/root/version", 0);
		}

		#endregion ボタン要素データ取得

		#endregion データを各要素ごとに取得するメソッド郡

	}
}
