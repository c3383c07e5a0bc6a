/*
 * Declares the interface through which a host drives indicators: start-up and shutdown (Init,
 * SetDirectories, DeInit), creating and destroying indicators, and feeding bars with the time
 * passed as a String, a double or a DateTime. It also covers setting and reading properties and
 * series values, reading back drawing, alert and sound objects, chart mouse and button input, and
 * order and position calls. Most members take an int id first, the same type that CreateIndicator
 * returns.
 */
using System;
using System.Windows.Forms;

namespace IndCOM
{
    /// <summary>
    /// The fixed Guid gives the interface a stable COM identity, so callers bound to it keep
    /// working only while this value stays unchanged.
    /// </summary>
    [System.Runtime.InteropServices.Guid("EE9990DC-0542-41cd-8F86-E378DE5AF2E6")]
    public interface IIndCom
    {
        int log(String msg); // 0
        int SetDiagnostic(int flag); // 1
        /// <summary>
        /// Stores a long value under a long key for the given id; MapGet is the matching read.
        /// </summary>
        int MapAdd(int id, long key, long value); // 2
        long MapGet(int id, long key); // 3
        int Init(String platform); // 4

        int SetDirectories(String installDir, String userDir); // 5
        int DeInit(); // 6
        int CreateIndicator(String indName); // 7
        int DestroyIndicator(int id, double debug); // 8
        int Setup(int id, String symbolName, double tickSize, double pointValue, String period, double periodValue); // 9

        int BarTS(int id, int barNo, String time, double open, double high, double low, double close, int volume, int historical); // 10

        int Bar_eSignal(int id, int barNo, double time, double open, double high, double low, double close, int volume, int historical); // 11

        int Bar(int id, int barNo, System.DateTime time, double open, double high, double low, double close, int volume, int historical); // 12

        int SetPropertyString(int id, String properyName, String value); // 13
        int SetPropertyInt(int id, String properyName, int value); // 14
        int SetPropertyDouble(int id, String properyName, double value); // 15
        int SetPropertyBool(int id, String properyName, bool value); // 16
        String GetPropertyString(int id, String properyName); // 17
        String GetString(int id, int strId); // 18
        double GetSeriesValue(int id, String seriesName, int barsAgo); // 19
        /// <summary>
        /// Returns a long, while the drawing getters below take a long tag.
        /// </summary>
        long GetDrawObject_Removed(int id); // 20
        long GetDrawObjects(int id); // 21
        int GetDrawObjectType(int id, long tag); // 22

        int GetDraw_Line(int id, long tag, ref int barNo, ref double price1, ref int barNo2, ref double price2, ref int width, ref int color); // 23
        /// <summary>
        /// Text and font-name outputs are ref int rather than String; GetString(id, strId) is the
        /// only member that turns an int into a String.
        /// </summary>
        int GetDraw_Text(int id, long tag, ref int text, ref int barNo, ref double price, ref int color, ref int fontName, ref double fontSize, ref int hAlign, ref int vAlign); // 24
        int GetDraw_Marker(int id, long tag, ref int text, ref int barNo, ref double price, ref int textColor, ref int fontName, ref double fontSize, ref int frame, ref int markerColor, ref int direction, ref int width); // 25
        int GetDraw_Rectangle(int id, long tag, ref int barNo1, ref double price1, ref int barNo2, ref double price2, ref int width, ref int color); // 26
        /// <summary>
        /// Message, subject and color outputs are likewise ref int.
        /// </summary>
        int GetObject_Alert(int id, long tag, ref int msg, ref int foreColor, ref int backColor, ref int emailSubject); // 27
        int GetObject_PlaySound(int id, long tag, ref int fileName); // 28
        int GetBarColor(int id, ref int color); // 29

        int SetMouseClick(int id, int barNo, double price); // 30
        int ClearMouseClicks(int id); // 31

        int ButtonOp(int id, String op); // 32

        // Broker functions
        int Entry(int id, String name, int direction, int qnt); // 33
        int Exit(int id); // 34
        int EntryLimit(int id, String name, int direction, double price, int qnt); // 35
        int SetStopLoss(int id, double price); // 36
        int SetProfitTarget(int id, int index, int qnt, double price); // 37
        int ExecuteOrder(int id); // 38
        int CancelOrder(int id); // 39
        int GetPosition(int id); // 40
        int GetProfit(int id, ref double pnl); // 41

        int Test(int id, ref int msg); // 42
    };
}
