/*
 * Builds a Decode for a named satellite, optionally sets lang and the two reference voltages, then
 * runs Analyze on hex status words and checks the returned Hashtable of label to formatted string.
 * Satellite names are matched without regard to case, and SetSatellite resets both references for
 * the new satellite. With lang unset, xi-v gives 31 Japanese-labelled entries; "English" and
 * "French" both give English labels. Malformed or missing words leave their fields in the table as
 * empty strings.
 */
using System.Collections;
using Xunit;

namespace CW_Decoder.Tests
{
	public class DecodeTests
	{
		/// <summary>
		/// Shared input for most tests; the expected readings below are tied to these exact words.
		/// </summary>
		static readonly string[] words = { "0000ABCD", "A50F1280", "8080800000", "101010101010", "808080808080", "80808080FF" };
		
		[Fact]
		public void SetSatelliteGivesEachSatellitesReferences()
		{
			// The lower-case name still selects the xi-iv references.
			Decode decode = new Decode( "xi-iv" );
			Assert.Equal( 4.77, decode.adref_obc );
			Assert.Equal( 5.0, decode.adref_comm );
			
			decode.SetSatellite( "XI-V" );
			// The name is kept as given, not case-folded.
			Assert.Equal( "XI-V", decode.name );
			Assert.Equal( 4.5, decode.adref_obc );
			Assert.Equal( 4.8, decode.adref_comm );
			// With this input the RSSI reading equals adref_comm, so 4.800 shows the switch took
			// effect.
			Assert.Equal( "4.800", decode.Analyze( words )["RSSI(XIV6)[V]"] );
			
			// SetSatellite overwrites hand-set references, giving 5.0 rather than 1.0.
			decode.adref_obc = 1.0;
			decode.adref_comm = 1.0;
			decode.SetSatellite( "prism" );
			Assert.Equal( 5.0, decode.adref_obc );
			Assert.Equal( 5.0, decode.adref_comm );
			
			// The parameterless constructor selects xi-v.
			decode = new Decode();
			Assert.Equal( "xi-v", decode.name );
			Hashtable datum = decode.Analyze( words );
			Assert.Equal( "2.259", datum["電池電圧(BattV)(OBC)[V]"] );
			Assert.Equal( "4.800", datum["RSSI(XIV6)[V]"] );
		}
		
		[Fact]
		public void AnalyzeXI5WithJapaneseLabels()
		{
			Hashtable datum = new Decode( "xi-v" ).Analyze( words );
			// 31 is the full xi-v field count, which also holds for bad input.
			Assert.Equal( 31, datum.Count );
			Assert.Equal( "43981", datum["OBC時刻"] );
			Assert.Equal( "5", datum["アップリンクカウンタ"] );
			Assert.Equal( "5", datum["カメラカウンタ"] );
			Assert.Equal( "7", datum["SELカウンタ"] );
			Assert.Equal( "展開済み", datum["アンテナ展開"] );
			Assert.Equal( "停止", datum["CWデューティー比"] );
			Assert.Equal( "通常起動", datum["起動要因"] );
			Assert.Equal( "急速充電", datum["充電状況"] );
			Assert.Equal( "生存", datum["OBC生存情報"] );
			Assert.Equal( "送信中", datum["TxTNC生存情報"] );
			Assert.Equal( "2.409", datum["RSSI(XIV2)[V]"] );
			Assert.Equal( "9.638", datum["電池電圧(BattV)[V]"] );
			Assert.Equal( "9.651", datum["太陽電池電圧(SolarV)[V]"] );
			Assert.Equal( "9.047", datum["太陽電池電圧(SolarV)(OBC)[V]"] );
			Assert.Equal( "41.0", datum["太陽電池電流(+X面)[mA]"] );
			Assert.Equal( "43.7", datum["太陽電池電流(-Z面)[mA]"] );
			Assert.Equal( "9.9", datum["温度(+X面)[deg]"] );
			Assert.Equal( "13.9", datum["温度(電池)[deg]"] );
			Assert.Equal( "7.3", datum["温度(無線機)[deg]"] );
			Assert.Equal( "8.9", datum["温度(電池)(OBC)[deg]"] );
			Assert.Equal( "4.800", datum["RSSI(XIV6)[V]"] );
		}
		
		[Theory]
		[InlineData( "English" )]
		[InlineData( "French" )]
		public void AnalyzeXI5WithEnglishLabels( string lang )
		{
			Decode decode = new Decode( "xi-v" );
			decode.lang = lang;
			Hashtable datum = decode.Analyze( words );
			Assert.Equal( 31, datum.Count );
			Assert.Equal( "43981", datum["OBC Time"] );
			Assert.Equal( "Deployed", datum["Antennta"] );
			Assert.Equal( "Stop", datum["CW Duty"] );
			Assert.Equal( "Transmitting", datum["TxTNC Survival Information"] );
			Assert.Equal( "9.651", datum["Solar Array Voltage(SolarV)[V]"] );
			Assert.Equal( "41.0", datum["Solar Array Current(+X)[mA]"] );
			Assert.Equal( "13.9", datum["Temparature(Battery)[degrees C]"] );
			Assert.Equal( "8.9", datum["Temparature(Battery)(OBC)[degrees C]"] );
			Assert.Equal( "2.259", datum["Battery Voltage(BattV)(OBC)[V]"] );
		}
		
		[Fact]
		public void AdrefSettersChangeReadings()
		{
			Decode decode = new Decode( "xi-v" );
			decode.adref_obc = 5.1;
			decode.adref_comm = 5.1;
			Hashtable datum = decode.Analyze( words );
			// Readings scale linearly with their reference: 2.259 × 5.1 / 4.5 = 2.560 on
			// adref_obc, and 9.638 × 5.1 / 4.8 = 10.240 on adref_comm.
			Assert.Equal( "2.560", datum["電池電圧(BattV)(OBC)[V]"] );
			Assert.Equal( "5.100", datum["RSSI(XIV6)[V]"] );
			Assert.Equal( "10.240", datum["電池電圧(BattV)[V]"] );
		}
		
		[Fact]
		public void BadWordsBlankOnlyTheirOwnFields()
		{
			// Word 2 is non-hex at chars 2-3, word 3 is short and word 5 is missing.
			string[] status = { "0000ABCD", "A50F1280", "80ZZ800000", "1010", "808080808080" };
			Hashtable datum = new Decode( "xi-v" ).Analyze( status );
			// A failed field keeps its key with an empty value, so the count does not drop.
			Assert.Equal( 31, datum.Count );
			Assert.Equal( "9.638", datum["電池電圧(BattV)[V]"] );
			Assert.Equal( "", datum["太陽電池電圧(SolarV)[V]"] );
			Assert.Equal( "13.9", datum["温度(電池)[deg]"] );
			Assert.Equal( "40.4", datum["太陽電池電流(-X面)[mA]"] );
			Assert.Equal( "", datum["太陽電池電流(+Y面)[mA]"] );
			Assert.Equal( "9.9", datum["温度(+X面)[deg]"] );
			Assert.Equal( "", datum["温度(無線機)[deg]"] );
			Assert.Equal( "", datum["電池電圧(BattV)(OBC)[V]"] );
			Assert.Equal( "", datum["温度(電池)(OBC)[deg]"] );
			Assert.Equal( "", datum["RSSI(XIV6)[V]"] );
			Assert.Equal( "2.409", datum["RSSI(XIV2)[V]"] );
		}
		
		[Fact]
		public void AnalyzeDecodesOnlyXI5AndPrism()
		{
			// xi-iv yields null, which the example program reports as not decoded; prism yields an
			// empty table.
			Assert.Null( new Decode( "xi-iv" ).Analyze( words ) );
			Assert.Empty( new Decode( "prism" ).Analyze( words ) );
		}
	}
}
