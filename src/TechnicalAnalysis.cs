/*
 * Declares the plain data holders and enums for a stock-analysis program that works with Windows
 * Forms and threads; apart from one shallow-copy helper, the types carry fields only. StockItem is
 * the central per-stock record, and other types wrap or point to it. StockRealtime pairs a
 * StockItem with live price fields, and ThreadParam carries a list of those. StockCompare2 links a
 * StockItem to a StockItemUc, which holds a list of StockHist rows. WebPageThreadParam carries a
 * list of WebPage objects with start and end indexes. Many numeric fields start at MinValue
 * sentinels rather than zero, so code reading them must test for those values.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Text;
using System.Threading;
using System.Windows.Forms;

namespace TechnicalAnalysis {
	#region TrustData
	/// <summary>
	/// Keeps five numbered slots each for buy amounts, sell amounts, sell dates and rental prices.
	/// Strings start empty and numbers start at zero, so a slot that was never filled reads as ""
	/// or 0, not null.
	/// </summary>
	public class TrustData {
		public string sCode = "";
		public string sRentalPrice = "";
		public string sDate = "";
		public string sDays = "";
		public double trustBuy1 = 0;
		public double trustBuy2 = 0;
		public double trustBuy3 = 0;
		public double trustBuy4 = 0;
		public double trustBuy5 = 0;

		public string trustSellDate1 = "";
		public string trustSellDate2 = "";
		public string trustSellDate3 = "";
		public string trustSellDate4 = "";
		public string trustSellDate5 = "";
		public double trustSell1 = 0;
		public double trustSell2 = 0;
		public double trustSell3 = 0;
		public double trustSell4 = 0;
		public double trustSell5 = 0;

		public string rentalPrice1 = "";
		public string rentalPrice2 = "";
		public string rentalPrice3 = "";
		public string rentalPrice4 = "";
		public string rentalPrice5 = "";
	}
	#endregion

    #region StockRate
    /// <summary>
    /// Serializable lets instances be written by .NET serializers. dt has no initializer, so it
    /// stays DateTime.MinValue until it is assigned.
    /// </summary>
    [Serializable]
    public class StockRate {
		public DateTime dt;	// "年/月/日 時:分:秒" で読み込んだものを保持
		public int price = 0;
		/// <summary>
		/// Starts at -1 rather than 0, so an unassigned rate cannot be mistaken for index 0.
		/// </summary>
		public int timeLineNo = -1;	// タイムライン番号
	}
    #endregion

    #region StockItem
    /// <summary>
    /// Serializable, so every field below, including the past list, is part of the stored form.
    /// </summary>
    [Serializable]
	public class StockItem {
		public int version = 1;
		public string sCode = "";
		public string sName = "";
		public string market = "";
		public string url = "";
		public string bizType = "";

		public string desc = "";
		public string closingDateHtml = "";
		public string emergingReason = "";
		public int startPrice = 0;
		public int lastPrice = 0;
		public int curPrice = 0;
		public int highPrice = 0;
		public int lowPrice = 0;
		public int performStocks = 0;	// 出来高
		public int sUnit = 0;
		public double marketCap = 0;

		public bool _doDelete	 = false;	// 削除すべきか否か
		public bool _doUrgent	 = false;	// ページ解析すべきか否か
		public bool _gotHistDuringMarketOpen = false;	// 市場取引時間に取得済みのストックか
		public bool _gotBackground = false;	// バックグラウンドで取得したストックか
		public bool _signaled	 = false;	// 注目度が高くなった時
		public int _nState1		 = 0;		// 未だ保有している状態の日数。ただしそれが一日だけの時もあり
		public int _nEmergeSigAll = 0;
		public int _nEmergeSig	 = 0;		// 大口買い信号の回数（意図した大口買いシグナルの回数）
		public int _nContinue	 = 0;		// 大口買い信号の回数

		public double emergingRate = 0;
		public double per = 0;
		public double pbr = 0;
		public double yieldRate = 0;

		public double trustRate = 0;
		public int performTimes = 0;
		public int creditBuy = 0;
		public int creditSell = 0;

		public double trustBuy1 = 0;
		public double trustBuy2 = 0;
		public double trustBuy3 = 0;
		public double trustBuy4 = 0;
		public double trustBuy5 = 0;

		/// <summary>
		/// This first sell date is named trustSellDate, without the 1 that TrustData uses
		/// (trustSellDate1), so code that copies between the two classes must map this field by
		/// hand.
		/// </summary>
		public string trustSellDate = "";
		public string trustSellDate2 = "";
		public string trustSellDate3 = "";
		public string trustSellDate4 = "";
		public string trustSellDate5 = "";
		public double trustSell1 = 0;
		public double trustSell2 = 0;
		public double trustSell3 = 0;
		public double trustSell4 = 0;
		public double trustSell5 = 0;

		public string rentalPrice1 = "";
		public string rentalPrice2 = "";
		public string rentalPrice3 = "";
		public string rentalPrice4 = "";
		public string rentalPrice5 = "";

		public int rank2Ch = 0;
		public int rankTs = 0;

		/// <summary>
		/// Neither field has an initializer, so both read as DateTime.MinValue until they are set.
		/// </summary>
		public DateTime firstOnList;
		public DateTime lastOnList;

		public string trustBuyHist = "";	// 大口買いヒストリー
		public string trustSellHist = "";	// 大口売りヒストリー
		/// <summary>
		/// Starts at Double.MinValue, so a computed deviation of exactly 0 can be told apart from
		/// one that was never computed.
		/// </summary>
		public double kairi75 = Double.MinValue;	// 75ガイリ
		public double kairi200 = Double.MinValue;	// 200ガイリ

		public bool check1 = false;		// 急上昇ボタンをクリックした時に利用するチェック
		public bool isSell = false;		// 現在保有中か？
		public string selection = "";	// 選定理由 | 監視理由
		public string myMemo = "";
		public string autoMemo = "";
		public int targetPrice = 0;		// 目標価格

		/// <summary>
		/// Each StockItem gets its own untyped list, so reading an entry needs a cast to the type
		/// that was stored.
		/// </summary>
		public ArrayList past = new ArrayList();

		//--------------------
		public StockItem memberwiseClone() {
			return (StockItem)MemberwiseClone();
		}
		//--------------------
	}
    #endregion

    #region StockHist
    /// <summary>
    /// All prices are int and date is a plain string, so any date sorting or parsing is left to the
    /// code that uses these rows.
    /// </summary>
    public class StockHist {
		public string date;
		public int start;
		public int end;
		public int high;
		public int low;
		public int yestLast;
		public int performStocks;
	}
    #endregion

    #region StockCompare2
    /// <summary>
    /// si and siuc start as null and must be assigned before either is dereferenced.
    /// </summary>
    public class StockCompare2 {
		public double rate;
		public string topMsg = "";
		public StockItem si;
		public StockItemUc siuc;
	}
    #endregion

    #region StockCompare
    public class StockCompare {
		public double rate;
		public StockToku si;
	}
    #endregion

    #region StockToku
    public class StockToku {
		public double tokuPrice;
		public string sCode = "";
		public string sName = "";
	}
    #endregion

    #region StockHolder
    /// <summary>
    /// Every ratio and nStocks starts at its type's MinValue, so an unset value sorts below any
    /// real one. Checks must compare against these sentinels, not against zero.
    /// </summary>
    public class StockHolder {
		public bool isOneDaySell = false;
		public double floatRatio = Double.MinValue;
		public double foreignRatio = Double.MinValue;
		public double trustRatio = Double.MinValue;
		public double pensionRatio = Double.MinValue;
		public double specificRatio = Double.MinValue;
		public int nStocks = Int32.MinValue;
		public string sType = "";
	}
    #endregion

    #region StockItemUc
    public class StockItemUc {
		/// <summary>
		/// sHist has no initializer and stays null until a list is assigned.
		/// </summary>
		public List<StockHist> sHist;
	}
    #endregion

    #region ThreadParam
    // スレッドに渡す引数
	public class ThreadParam {
		public List<StockRealtime> lCodes;
		public bool isWorking;
		public int ThreadId;
	}
    #endregion

    #region WebPageThreadParam
    // スレッドに渡す引数
	public class WebPageThreadParam {
		public List<WebPage> listWebPage;
		public int startI;
		public int endI;
		public Thread th;
	}
    #endregion

    #region WebPage
    public class WebPage {
		public string url = "";
		/// <summary>
		/// enc has no default and is null until assigned.
		/// </summary>
		public System.Text.Encoding enc;
		public string pageHtml = "";
	}
    #endregion

    #region StockRealtime
    public class StockRealtime {
		public StockItem si;
		public int curPrice = 0;
		public int startPrice = 0;
		public int highPrice = 0;
		public int lowPrice = 0;
		public int performStocks = 0;	// 出来高
	}
    #endregion

    #region BackTest
    /// <summary>
    /// Holds five groups of win, lose and sumRate counters that share the same suffix. A new group
    /// needs all three fields added together.
    /// </summary>
    [Serializable]
	public class BackTest {
		public string key;
		public int nTotal = 0;
		public int winBESS = 0;
		public int loseBESS = 0;
		public double sumRateBESS = 0;
		public int winBESE = 0;
		public int loseBESE = 0;
		public double sumRateBESE = 0;
		public int winBSSE = 0;
		public int loseBSSE = 0;
		public double sumRateBSSE = 0;
		public int winBES3 = 0;
		public int loseBES3 = 0;
		public double sumRateBES3 = 0;
		public int winBSS3 = 0;
		public int loseBSS3 = 0;
		public double sumRateBSS3 = 0;
	}
    #endregion

    #region EmergeParam
    public class EmergeParam {
		/// <summary>
		/// emergeLowerMC defaults to 50, while every other field here starts at 0.
		/// </summary>
		public int emergeLowerMC = 50;
		public int emergeUpperMC = 0;			// 超大型株の条件。以下、ゼロの時は使用しない。
		public int emergeUpperMCStartMinus = 0;
		public int emergeUpperMCCurMinus = 0;
		public int emergeLowerMCStartPlus = 0;
		public int emergeLowerMCCurPlus = 0;
		public int emergeYestPrice = 0;			// 急騰株の条件。以下、ゼロの時は使用しない。
		public int emergeYestPriceStartPlus = 0;
		public int emergeYestPriceCurPlus = 0;
	}
    #endregion

	#region enum
	public enum ArraySeparator { Space, Return };
	public enum ExeMode { LiteFree, ShareNonLcns, ShareLcns };
	public enum ExtractMode { AutoList, ExtractForMyList };
	/// <summary>
	/// Good is set to 1, so the members that follow count up from it: CheckedOrTarget is 2 and
	/// EmergingRate is 8. default(FilterMode) is 0, which matches no member.
	/// </summary>
	public enum FilterMode { Good = 1, CheckedOrTarget, Something, GoodOrSomething, Others, Diff, DiffRate, EmergingRate };
	public enum PrintMode { Nml, NmlMsgBox, Attn, AttnMsgBox, Err, ErrMsgBox, LogOnly };
	public enum ShowPageMode { Normal, ClosingEvalBrowser, NormalBrowserZarabaOnly, TanshinOrSyusei };
	#endregion
}
