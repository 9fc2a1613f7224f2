/*
 * Turns a satellite's status telemetry, given as an array of hex-digit strings, into a Hashtable
 * that maps readable labels to formatted values. Choosing a satellite, through a constructor or
 * SetSatellite, sets the A/D reference voltages. Analyze then picks a decoder by satellite name,
 * and for "xi-v" the lang property decides between Japanese and English labels. Both XI-V decoders
 * read the same fixed character positions and scale raw counts with the reference voltages or with
 * per-channel gain and offset tables. A field that fails to parse is stored as an empty string, so
 * one bad field does not stop the rest.
 */
using System;
using System.Collections;

namespace CW_Decoder
{
	/// <summary>
	/// Holds the selected satellite, its reference voltages and the label language; the caller
	/// fills these in before calling Analyze.
	/// </summary>
	public class Decode
	{
		/// <summary>
		/// The per-satellite default set by SetSatellite; GetValidXI4adref_obc returns it.
		/// </summary>
		private double m_default_adref_obc;
		/// <summary>
		/// The working value Analyze passes on; adref_obc can change it, but SetSatellite resets it
		/// to the default.
		/// </summary>
		private double m_adref_obc;
		private double m_default_adref_comm;
		private double m_adref_comm;
		
		/// <summary>
		/// Compared case-sensitively in AnalyzeXI5: only exactly "Japanese" gives Japanese labels,
		/// and every other value gives English ones.
		/// </summary>
		private string m_lang = "Japanese";
		public string lang {
			get {
				return m_lang;
			}
			set {
				m_lang = value;
			}
		}
		
		
		/// <summary>
		/// 衛星名
		/// </summary>
		private string m_SatelliteName = "xi-v";
		
		public string name { get { return m_SatelliteName; } }
		/// <summary>
		/// Resets both reference voltages every time it is called, so any value set earlier through
		/// adref_obc or adref_comm is lost; set overrides after choosing the satellite.
		/// </summary>
		public void SetSatellite( string name )
		{
			m_SatelliteName = name;
			// Matching ignores case, so "XI-V" is the same as "xi-v"; any other name, "prism"
			// included, gets 5.0 V for both references.
			switch( m_SatelliteName.ToLower() )
			{
				case "xi-iv":
					m_adref_obc = m_default_adref_obc = 4.77;
					m_default_adref_comm = 5.0;
					m_adref_comm = 5.0;
					break;
				case "xi-v":
					m_adref_obc = m_default_adref_obc = 4.5;
					m_default_adref_comm = 4.8;
					m_adref_comm = 4.8;
					break;
				default:
					m_adref_obc = m_default_adref_obc = 5.0;
					m_default_adref_comm = 5.0;
					m_adref_comm = 5.0;
					break;
			}
		}
		
		/// <summary>
		/// STest5 用ステータス解析文字列配列
		/// </summary>
		public string[] xi5_status_format_jp;
		
		/// <summary>
		/// Sets the name and the reference voltages in one step. A null name throws at ToLower.
		/// </summary>
		public Decode ( string name ) { 
			SetSatellite( name );
		}
		
		/// <summary>
		/// Applies the default satellite, "xi-v", through SetSatellite, so its reference voltages
		/// are set.
		/// </summary>
		public Decode()
		{
			SetSatellite( m_SatelliteName );
		}
		
		/// <summary>
		/// Read by Analyze on every call, so a value set here applies to the next decode until
		/// SetSatellite runs again.
		/// </summary>
		public double adref_obc
		{
			get { return m_adref_obc; }
			set { m_adref_obc = value; }
		}
		public double adref_comm
		{
			get { return m_adref_comm; }
			set { m_adref_comm = value; }
		}
		
		/// <summary>
		/// ステータスの解析
		/// </summary>
		/// <param name="status">ステータス（文字列)の配列</param>
		/// <returns>解析後の配列</returns>
		public Hashtable Analyze(string[] status)
		{
			// Only "xi-v" and "prism" have decoders; any other name, including "xi-iv", returns
			// null instead of a table.
			switch(m_SatelliteName.ToLower()){
				case "xi-v":
					return AnalyzeXI5( status, m_adref_obc, m_adref_comm );
				case "prism":
					return AnalyzePRISM( status, m_adref_obc, m_adref_comm );
				default:
					return null;
			}
		}
		
		
		/// <summary>
		/// Ignores status and always returns the default OBC reference for the current satellite.
		/// </summary>
		private double GetValidXI4adref_obc(string[] status)
		{
			return m_default_adref_obc;
		}
		
		/// <summary>
		/// XI IVのステータスの解析
		/// </summary>
		/// <param name="status">ステータス（文字列)の配列</param>
		/// <returns>解析後のキューオブジェクト</returns>
		private Queue  AnalyzeXI4(string[] status, double ad_ref_obc, double ad_ref_comm)
		{
			Queue datum = new Queue();
			return datum;
		}
		
		private Queue  AnalyzeXI4_jpn(string status, double ad_ref_obc, double ad_ref_comm)
		{
			Queue datum = new Queue();
			return datum;
		}
		
		private Queue  AnalyzeXI4_eng(string status, double ad_ref_obc, double ad_ref_comm)
		{
			Queue datum = new Queue();
			return datum;
		}
		
				
		/// <summary>
		/// XI-Vのステータスの解析
		/// </summary>
		/// <param name="status">ステータス（文字列)の配列</param>
		/// <returns>解析後のハッシュテーブル</returns>
		private Hashtable AnalyzeXI5(string[] status, double ad_ref_obc, double ad_ref_comm )
		{
			// Each field is parsed in its own try block in the decoders, so this outer catch only
			// sees failures outside those blocks; in that case the caller gets null.
			Hashtable datum = new Hashtable();
			try
			{
				// Both the "English" case and the default case use the English decoder.
				switch(m_lang){
					case "Japanese":
						datum = AnalyzeXI5_jpn(status, ad_ref_obc, ad_ref_comm);
						break;
					case "English":
						datum = AnalyzeXI5_eng(status, ad_ref_obc, ad_ref_comm);
						break;
					default:
						datum = AnalyzeXI5_eng(status, ad_ref_obc, ad_ref_comm);
						break;
				}
			} catch ( Exception ex ) {
				// Logs the exception to the console before returning null.
				Console.WriteLine( ex );
				return null;
			}
			return datum;
		}
		
		/// <summary>
		/// Reads six strings: status[0] is the timer, status[1] holds counters and flags, and
		/// status[2] to status[5] hold two-digit hex A/D counts. Every key is written on both the
		/// success and the failure path, so the result always has the same key set.
		/// </summary>
		private Hashtable AnalyzeXI5_jpn(string[] status, double ad_ref_obc, double ad_ref_comm)
		{
			Hashtable datum = new Hashtable();

           	// Gain (u) and offset (v) for the six solar-current channels, used as count * u[i] +
           	// v[i] in the same order as the labels in w.
           	double[] u = { 2.3957, 2.3823 ,2.4234, 2.3724, 2.3840, 2.4341 };
           	double[] v = { 2.7037, 2.3217, 1.6915, 3.2306, 2.1696, 4.7714 };
           	string[] w = {"太陽電池電流(+X面)[mA]","太陽電池電流(-X面)[mA]","太陽電池電流(+Y面)[mA]","太陽電池電流(-Y面)[mA]","太陽電池電流(+Z面)[mA]","太陽電池電流(-Z面)[mA]"};
			// Gain (x) and offset (y) for the eight temperature channels, matched by index to the
			// labels in z: six panels, then battery, then radio.
			double[] x = { 0.5896, 0.5916, 0.5862, 0.5846, 0.5880, 0.5932, 0.693947, 0.5811}; // new array from 2010-07-18
			double[] y = {-65.614, -66.133, -65.813, -66.280, -64.903, -66.483, -74.9535, -67.055};
			string[] z = {"温度(+X面)[deg]","温度(-X面)[deg]","温度(+Y面)[deg]","温度(-Y面)[deg]","温度(+Z面)[deg]","温度(-Z面)[deg]" ,"温度(電池)[deg]"   ,"温度(無線機)[deg]"};
			
			uint utemp;
			double dtemp;
			
			// 00 OBCタイマ
			try
			{
				// The whole of status[0] is read as one hex number; more than 8 digits overflow a
				// uint and give an empty value.
				utemp = uint.Parse( status[0], System.Globalization.NumberStyles.HexNumber);
				datum["OBC時刻"] = utemp.ToString();
			}
			catch ( Exception ) { datum["OBC時刻"] = "";
			}
			
			
			uint[] stemp = new uint[4];
			// 01 アップリンクカウンタ　+　カメラカウンタ
			try
			{
				// The first byte holds two counters: for example "A5" is 165, so the low 5 bits
				// give 5 for the uplink counter and the top 3 bits, 0xA0 >> 5, give 5 for the
				// camera counter.
				stemp[0] = uint.Parse( status[1].Substring( 0, 2 ), System.Globalization.NumberStyles.HexNumber);
				datum["アップリンクカウンタ"] = (stemp[0] & 0x1f).ToString("D");
				datum["カメラカウンタ"] = ((stemp[0] & 0xe0) >> 0x05 ).ToString("D");
			} catch( Exception ) { datum["アップリンクカウンタ"] = ""; datum["カメラカウンタ"] = ""; 
			}
			
			
			// 02 SELカウンタ　+アンテナ展開状況
			try
			{
				// The fourth character is one nibble: bits 0–2 are the SEL count, and bit 3 set
				// means the antenna is deployed.
				stemp[1] = byte.Parse( status[1].Substring( 3, 1 ), System.Globalization.NumberStyles.HexNumber );
				datum["SELカウンタ"] = (stemp[1] & 0x07).ToString("D");
				datum["アンテナ展開"] = ( stemp[1] & 0x08 ) > 0 ? "展開済み" : "未展開" ;
			}
			catch( Exception ) { datum["SELカウンタ"] = ""; datum["アンテナ展開"] = "";
			}
			
			// 03 CWデューティー比　+　起動要因　+　充電状況
			try
			{
				// The third character is one nibble: the low two bits select one of four CW duty
				// states, bit 2 marks a WDT reset start and bit 3 marks charging stopped.
				stemp[2] = byte.Parse( status[1].Substring( 2, 1 ), System.Globalization.NumberStyles.HexNumber );
				switch (stemp[2] & 0x03) {
					case 0x00:
						datum["CWデューティー比"] = "停止";
						break;
					case 0x01:
						datum["CWデューティー比"] = "デフォルト未満";
						break;
					case 0x02:
						datum["CWデューティー比"] = "デフォルト";
						break;
					case 0x03:
						datum["CWデューティー比"] = "デフォルト以上";
						break;
					default:
						datum["CWデューティー比"] = "";
						break;
				}
				// Worked example: the nibble "6" (0110) gives duty state 2, "デフォルト", a WDT reset
				// start, and quick charging.
				datum["起動要因"] = ((stemp[2] & 0x04) > 0) ? "WDTリセット" : "通常起動";
				datum["充電状況"] = ((stemp[2] & 0x08) > 0) ? "充電停止" : "急速充電";
			}
			catch( Exception ) { datum["CWデューティー比"] = ""; datum["起動要因"] = ""; datum["充電状況"] = "";
			}
			
			// 04 OBC生存情報　+　TxTNC生存情報
			try
			{
				// Only bits 0 and 1 of the sixth character count; a clear bit means alive or
				// waiting, and a set bit means dead or transmitting.
				stemp[3] = uint.Parse( status[1].Substring( 5, 1 ), System.Globalization.NumberStyles.HexNumber);
				datum["OBC生存情報"] = ((stemp[3] & 0x01) == 0) ? "生存" : "死亡";
				datum["TxTNC生存情報"] = ((stemp[3] & 0x02) == 0) ? "待機" : "送信中";
			}
			catch( Exception ) { datum["OBC生存情報"] = ""; datum["TxTNC生存情報"] = ""; 
			}
			
			//05 RSSI (XIV2)
			try
			{
				// Scales a count of 0–255 to 0 up to the comm reference: with xi-v's 4.8 V, "80"
				// (128) gives 128 / 255 * 4.8 = 2.409.
				utemp = uint.Parse( status[1].Substring( 6, 2 ), System.Globalization.NumberStyles.HexNumber);
				dtemp = (double)utemp / 0x0ff * ad_ref_comm;
				datum["RSSI(XIV2)[V]"] = dtemp.ToString("F3");
			}
			catch ( Exception ) { datum["RSSI(XIV2)[V]"] = "";
			}
			
			// 06 BattV 電池電圧[V] -> ad / 0xff * ad_ref_comm * 4
			try
			{
				utemp = uint.Parse( status[2].Substring( 0, 2 ), System.Globalization.NumberStyles.HexNumber);
				// The same scaling times 4: "80" on xi-v gives 2.409 * 4 = 9.638 V.
				dtemp = (double)utemp / 0x0ff * ad_ref_comm * 4.0;
				datum["電池電圧(BattV)[V]"] = dtemp.ToString("F3");
			}
			catch ( Exception ) { datum["電池電圧(BattV)[V]"] = ""; 
			}
			
			// 07  SolarV 太陽電池電圧[V] -> ad / 0xff * ad_ref_comm * 74.9 / 18.7
			try
			{
				utemp = uint.Parse( status[2].Substring( 2, 2 ), System.Globalization.NumberStyles.HexNumber);
				// Scales by 74.9 / 18.7 after the reference: full scale "FF" on xi-v gives 4.8 *
				// 74.9 / 18.7 = 19.226 V.
				dtemp = (double)utemp / 0x0ff * ad_ref_comm * 74.9 / 18.7;
				datum["太陽電池電圧(SolarV)[V]"] = dtemp.ToString("F3");
			}
			catch ( Exception ) { datum["太陽電池電圧(SolarV)[V]"] = ""; 
			}

			// 8-13 太陽電池電流[mA]
			double[] temp=new double[6];
			// status[3] holds six two-digit counts in the order of w; each channel fails on its
			// own, so a short string empties only the channels past its end.
			for( int i=0; i<6;i++)
			{
				try
				{
					// Example for +X: "10" is 16, and 16 * 2.3957 + 2.7037 = 41.0 mA.
					temp[i] = uint.Parse(status[3].Substring(i * 2, 2), System.Globalization.NumberStyles.HexNumber);
					temp[i] = temp[i] * u[i] + v[i];
					datum[w[i]] = temp[i].ToString("F1");
				}
				catch ( Exception ) { datum[w[i]] = ""; 
				}
			}
			
			
			// 温度センサーデータ

			uint[] ad = new uint[8];
			double[] temp2 = new double[8];
			// Channels 0–5 come from status[4], channel 6 (battery) from status[2] at offset 4 and
			// channel 7 (radio) from status[5] at offset 0, so the sources do not follow the loop
			// index.
			for( int i=0; i<8; i++)
			{
				try
				{
					if( i < 6 ) {
						// 最初の６つ(+X, -X, +Y, -Y, +Z, -Z)
						ad[i] = uint.Parse( status[4].Substring(2*i, 2 ), System.Globalization.NumberStyles.HexNumber);
					} else if( i == 6 ) {
						// Characters 4–5 of status[2], after the BattV and SolarV counts.
						ad[6] = uint.Parse( status[2].Substring(4, 2), System.Globalization.NumberStyles.HexNumber );
						
					} else if( i == 7 ) {
						// The first byte of status[5]; the bytes after it are read below for the
						// OBC-side values.
						ad[7] = uint.Parse( status[5].Substring(0, 2), System.Globalization.NumberStyles.HexNumber);
					}
					
					// Example for +X: a count of "70" (112) gives 112 * 0.5896 − 65.614 = 0.4 deg.
					temp2[i] = x[i] * ad[i] + y[i];
					datum[z[i]] = temp2[i].ToString("F1");
				}
				catch ( Exception ) { datum[z[i]] = ""; 
				}
			}
			
			
			// 20 BattV(OBC) 電池電圧[V] -> ad / 0xff * ad_ref_obc
			try
			{
				// Uses the OBC reference with no multiplier, unlike the comm-side BattV, which is
				// multiplied by 4.
				utemp = uint.Parse( status[5].Substring( 2, 2 ), System.Globalization.NumberStyles.HexNumber);
				dtemp = (double)utemp / 0x0ff * ad_ref_obc;
				datum["電池電圧(BattV)(OBC)[V]"] = dtemp.ToString("F3");
			}
			catch ( Exception ) { datum["電池電圧(BattV)(OBC)[V]"] = "";
			}
			
			// 21 SolarV 太陽電池電圧[V] -> ad / 0xff * ad_ref_obc * 74.9 / 18.7
			try
			{
				utemp = uint.Parse( status[5].Substring( 4, 2 ), System.Globalization.NumberStyles.HexNumber);
				dtemp = (double)utemp / 0x0ff * ad_ref_obc * 74.9 / 18.7;
				datum["太陽電池電圧(SolarV)(OBC)[V]"] = dtemp.ToString("F3");
			}
			catch ( Exception ) { datum["太陽電池電圧(SolarV)(OBC)[V]"] = "";
			}
			
			// 22 電池温度OBC 
			try
			{
				// Reuses ad[6] and temp2[6] as scratch. The battery temperature above is already
				// stored, so it is not affected. Its own fixed coefficients give 128 → 0.5948 *
				// 128 − 67.203 = 8.9 deg.
				ad[6] = uint.Parse(status[5].Substring(6, 2), System.Globalization.NumberStyles.HexNumber);	
				temp2[6] = 0.5948 * ad[6] - 67.203;
				datum["温度(電池)(OBC)[deg]"] = temp2[6].ToString("F1");
			}
			catch ( Exception ) { datum["温度(電池)(OBC)[deg]"] = ""; 
			}
			
			// 24 RSSI (XIV6)
			try
			{
				// The last byte read, at characters 8–9 of status[5]; it is scaled with the comm
				// reference, like the other RSSI value.
				utemp = uint.Parse( status[5].Substring( 8, 2 ), System.Globalization.NumberStyles.HexNumber);
				dtemp = (double)utemp / 0x0ff * ad_ref_comm;
				datum["RSSI(XIV6)[V]"] = dtemp.ToString("F3");
				
			}
			catch ( Exception ) { datum["RSSI(XIV6)[V]"] = "";
			}
			// Values are strings with F1 or F3 precision, or empty when parsing failed; keys are
			// the Japanese labels.
			return datum;
		}
		
		/// <summary>
		/// Reads the same positions with the same formulas as AnalyzeXI5_jpn and returns English
		/// labels and English state strings, so a layout change must be made in both methods.
		/// </summary>
		private Hashtable AnalyzeXI5_eng(string[] status, double ad_ref_obc, double ad_ref_comm  )
		{
			Hashtable datum = new Hashtable();

           	double[] u = { 2.3957, 2.3823 ,2.4234, 2.3724, 2.3840, 2.4341 };
           	double[] v = { 2.7037, 2.3217, 1.6915, 3.2306, 2.1696, 4.7714 };
           	string[] w = {"Solar Array Current(+X)[mA]","Solar Array Current(-X)[mA]","Solar Array Current(+Y)[mA]","Solar Array Current(-Y)[mA]","Solar Array Current(+Z)[mA]","Solar Array Current(-Z)[mA]"};
			double[] x = { 0.5896, 0.5916, 0.5862, 0.5846, 0.5880, 0.5932, 0.693947, 0.5811}; // new array from 2010-07-18
			double[] y = {-65.614, -66.133, -65.813, -66.280, -64.903, -66.483, -74.9535, -67.055};
			string[] z = {"Temparature(+X)[degrees C]","Temparature(-X)[degrees C]","Temparature(+Y)[degrees C]","Temparature(-Y)[degrees C]","Temparature(+Z)[degrees C]","Temparature(-Z)[degrees C]" ,"Temparature(Battery)[degrees C]"   ,"Temparature(Transmitter)[degrees C]"};
			
			uint utemp;
			double dtemp;
			
			// 00 OBCタイマ
			try
			{
				// As in the Japanese decoder, a value that is not hex or is longer than 8 digits
				// leaves "OBC Time" empty.
				utemp = uint.Parse( status[0], System.Globalization.NumberStyles.HexNumber);
				datum["OBC Time"] = utemp.ToString();
			}
			catch ( Exception ) { datum["OBC Time"] = "";
			}
			
			
			uint[] stemp = new uint[4];
			// 01 アップリンクカウンタ　+　カメラカウンタ
			try
			{
				// Same split as the Japanese decoder: "A5" gives Uplink Counter 5 and Camera
				// Counter 5.
				stemp[0] = uint.Parse( status[1].Substring( 0, 2 ), System.Globalization.NumberStyles.HexNumber);
				datum["Uplink Counter"] = (stemp[0] & 0x1f).ToString("D");
				datum["Camera Counter"] = ((stemp[0] & 0xe0) >> 0x05 ).ToString("D");
			} catch( Exception ) { datum["Uplink Counter"] = ""; datum["Camera Counter"] = ""; 
			}
			
			
			// 02 SELカウンタ　+アンテナ展開状況
			try
			{
				stemp[1] = byte.Parse( status[1].Substring( 3, 1 ), System.Globalization.NumberStyles.HexNumber );
				datum["SEL Counter"] = (stemp[1] & 0x07).ToString("D");
				datum["Antennta"] = ( stemp[1] & 0x08 ) > 0 ? "Deployed" : "Not deployed" ;
			}
			catch( Exception ) { datum["SEL Counter"] = ""; datum["Antennta"] = "";
			}
			
			// 03 CWデューティー比　+　起動要因　+　充電状況
			try
			{
				stemp[2] = byte.Parse( status[1].Substring( 2, 1 ), System.Globalization.NumberStyles.HexNumber );
				switch (stemp[2] & 0x03) {
					case 0x00:
						datum["CW Duty"] = "Stop";
						break;
					case 0x01:
						datum["CW Duty"] = "Less than default";
						break;
					case 0x02:
						datum["CW Duty"] = "Default";
						break;
					case 0x03:
						datum["CW Duty"] = "Larger than default";
						break;
					default:
						datum["CW Duty"] = "";
						break;
				}
				// Example: the nibble "6" gives CW Duty "Default", Start Cause "WDT Reset" and
				// Charge Status "Quick charge".
				datum["Start Cause"] = ((stemp[2] & 0x04) > 0) ? "WDT Reset" : "Normal";
				datum["Charge Status"] = ((stemp[2] & 0x08) > 0) ? "Stop" : "Quick charge";
			}
			catch( Exception ) { datum["CW Duty"] = ""; datum["Start Cause"] = ""; datum["Charge Status"] = "";
			}
			
			// 04 OBC生存情報　+　TxTNC生存情報
			try
			{
				stemp[3] = uint.Parse( status[1].Substring( 5, 1 ), System.Globalization.NumberStyles.HexNumber);
				datum["OBC Survival Information"] = ((stemp[3] & 0x01) == 0) ? "Alive" : "Dead";
				datum["TxTNC Survival Information"] = ((stemp[3] & 0x02) == 0) ? "Waiting" : "Transmitting";
			}
			catch( Exception ) { datum["OBC Survival Information"] = ""; datum["TxTNC Survival Information"] = ""; 
			}
			
			//05 RSSI (XIV2)
			try
			{
				utemp = uint.Parse( status[1].Substring( 6, 2 ), System.Globalization.NumberStyles.HexNumber);
				dtemp = (double)utemp / 0x0ff * ad_ref_comm;
				datum["RSSI(XIV2)[V]"] = dtemp.ToString("F3");
			}
			catch ( Exception ) { datum["RSSI(XIV2)[V]"] = "";
			}
			
			// 06 BattV 電池電圧[V] -> ad / 0xff * ad_ref_comm * 4
			try
			{
				utemp = uint.Parse( status[2].Substring( 0, 2 ), System.Globalization.NumberStyles.HexNumber);
				dtemp = (double)utemp / 0x0ff * ad_ref_comm * 4.0;
				datum["Battery Voltage(BattV)[V]"] = dtemp.ToString("F3");
			}
			catch ( Exception ) { datum["Battery Voltage(BattV)[V]"] = ""; 
			}
			
			// 07  SolarV 太陽電池電圧[V] -> ad / 0xff * ad_ref_comm * 74.9 / 18.7
			try
			{
				utemp = uint.Parse( status[2].Substring( 2, 2 ), System.Globalization.NumberStyles.HexNumber);
				dtemp = (double)utemp / 0x0ff * ad_ref_comm * 74.9 / 18.7;
				datum["Solar Array Voltage(SolarV)[V]"] = dtemp.ToString("F3");
			}
			catch ( Exception ) { datum["Solar Array Voltage(SolarV)[V]"] = ""; 
			}

			// 8-13 太陽電池電流[mA]
			double[] temp=new double[6];
			// Six solar-current channels from status[3], converted with the same u and v tables as
			// the Japanese decoder.
			for( int i=0; i<6;i++)
			{
				try
				{
					temp[i] = uint.Parse(status[3].Substring(i * 2, 2), System.Globalization.NumberStyles.HexNumber);
					temp[i] = temp[i] * u[i] + v[i];
					datum[w[i]] = temp[i].ToString("F1");
				}
				catch ( Exception ) { datum[w[i]] = ""; 
				}
			}
			
			
			// 温度センサーデータ

			uint[] ad = new uint[8];
			double[] temp2 = new double[8];
			// Same channel sources as the Japanese loop: status[4] for the panels, status[2] for
			// the battery, status[5] for the transmitter.
			for( int i=0; i<8; i++)
			{
				try
				{
					if( i < 6 ) {
						// 最初の６つ(+X, -X, +Y, -Y, +Z, -Z)
						ad[i] = uint.Parse( status[4].Substring(2*i, 2 ), System.Globalization.NumberStyles.HexNumber);
					} else if( i == 6 ) {
						ad[6] = uint.Parse( status[2].Substring(4, 2), System.Globalization.NumberStyles.HexNumber );
						
					} else if( i == 7 ) {
						ad[7] = uint.Parse( status[5].Substring(0, 2), System.Globalization.NumberStyles.HexNumber);
					}
					
					temp2[i] = x[i] * ad[i] + y[i];
					datum[z[i]] = temp2[i].ToString("F1");
				}
				catch ( Exception ) { datum[z[i]] = ""; 
				}
			}
			
			
			// 20 BattV(OBC) 電池電圧[V] -> ad / 0xff * ad_ref_obc
			try
			{
				utemp = uint.Parse( status[5].Substring( 2, 2 ), System.Globalization.NumberStyles.HexNumber);
				dtemp = (double)utemp / 0x0ff * ad_ref_obc;
				datum["Battery Voltage(BattV)(OBC)[V]"] = dtemp.ToString("F3");
			}
			catch ( Exception ) { datum["Battery Voltage(BattV)(OBC)[V]"] = "";
			}
			
			// 21 SolarV 太陽電池電圧[V] -> ad / 0xff * ad_ref_obc * 74.9 / 18.7
			try
			{
				utemp = uint.Parse( status[5].Substring( 4, 2 ), System.Globalization.NumberStyles.HexNumber);
				dtemp = (double)utemp / 0x0ff * ad_ref_obc * 74.9 / 18.7;
				datum["Solar Array Voltage(SolarV)(OBC)[V]"] = dtemp.ToString("F3");
			}
			catch ( Exception ) { datum["Solar Array Voltage(SolarV)(OBC)[V]"] = "";
			}
			
			// 22 電池温度OBC 
			try
			{
				// Overwrites the scratch slot 6 after the battery temperature has already been
				// stored under its own key.
				ad[6] = uint.Parse(status[5].Substring(6, 2), System.Globalization.NumberStyles.HexNumber);	
				temp2[6] = 0.5948 * ad[6] - 67.203;
				datum["Temparature(Battery)(OBC)[degrees C]"] = temp2[6].ToString("F1");
			}
			catch ( Exception ) { datum["Temparature(Battery)(OBC)[degrees C]"] = ""; 
			}
			
			// 24 RSSI (XIV6)
			try
			{
				utemp = uint.Parse( status[5].Substring( 8, 2 ), System.Globalization.NumberStyles.HexNumber);
				dtemp = (double)utemp / 0x0ff * ad_ref_comm;
				datum["RSSI(XIV6)[V]"] = dtemp.ToString("F3");
				
			}
			catch ( Exception ) { datum["RSSI(XIV6)[V]"] = "";
			}
			// Has the same key set on every path, with empty strings for fields that could not be
			// parsed.
			return datum;
		}
		
		/// <summary>
		/// PRISMのステータスの解析
		/// </summary>
		/// <param name="status">ステータス（文字列)の配列</param>
		/// <returns>解析後のハッシュテーブル</returns>
		private Hashtable AnalyzePRISM (string[] status, double ad_ref_obc, double ad_ref_comm)
		{
			// Analyze returns this empty table for "prism", not null.
			Hashtable datum = new Hashtable();
			return datum;
		}
	}
}
