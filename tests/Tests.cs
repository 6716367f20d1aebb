/*
 * xUnit tests for the behaviour callers depend on: a Config write replaces the file with no .bak
 * left behind, a failed write keeps the old file, a leftover .bak wins over a broken file, and a
 * missing or foreign file gives defaults; encryption is deterministic and tied to the key; sorting
 * puts the newest names first and filters by substring; the clone is shallow.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Windows.Forms;
using Xunit;

namespace TechnicalAnalysis
{
	public class ConfigTests : IDisposable
	{
		/// <summary>
		/// xUnit builds a new instance for each test, so each test gets its own empty folder, and
		/// Dispose deletes it with its contents.
		/// </summary>
		string dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
		string path;

		public ConfigTests()
		{
			Directory.CreateDirectory(dir);
			path = Path.Combine(dir, "config.xml");
		}

		public void Dispose()
		{
			Directory.Delete(dir, true);
		}

		static Config Make(long sum, string x)
		{
			Config cfg = new Config();
			cfg.prevFCkSumBollinger = sum;
			cfg.posX = x;
			cfg.posY = "20";
			cfg.posW = "800";
			cfg.posH = "600";
			return cfg;
		}

		static void AssertDefaults(Config cfg)
		{
			Assert.Equal(1, cfg.version);
			Assert.Equal(0, cfg.prevFCkSumBollinger);
			Assert.Equal("", cfg.posX);
			Assert.Equal("", cfg.licenseKey);
		}

		[Fact]
		public void WriteThenReadGivesTheValuesBackAndReplacesTheFile()
		{
			Assert.True(Config.WriteFile(path, Make(1, "1")));
			Assert.True(Config.WriteFile(path, Make(123456789012, "10")));
			Assert.False(File.Exists(path + ".bak"));

			Config cfg = Config.ReadFile(path);
			Assert.Equal(123456789012, cfg.prevFCkSumBollinger);
			Assert.Equal(new[] { "10", "20", "800", "600" }, new[] { cfg.posX, cfg.posY, cfg.posW, cfg.posH });
		}

		/// <summary>
		/// Used only to make WriteFile return false in the failure test.
		/// </summary>
		public class Unknown : Config
		{
		}

		[Fact]
		public void FailedWriteKeepsThePreviousSettings()
		{
			Config.WriteFile(path, Make(5, "old"));
			// エラーのメッセージボックスを閉じる
			EventHandler close = (s, e) => { if (Application.OpenForms.Count > 0) Application.OpenForms[0].Close(); };
			// Hooking Idle lets the handler close the box while it waits, so the call below can
			// return instead of blocking.
			Application.Idle += close;
			Assert.False(Config.WriteFile(path, new Unknown()));
			Application.Idle -= close;

			Assert.False(File.Exists(path + ".bak"));
			Assert.Equal("old", Config.ReadFile(path).posX);
		}

		[Fact]
		public void LeftoverBakWinsAndMissingOrForeignFilesGiveDefaults()
		{
			AssertDefaults(Config.ReadFile(path));

			Config.WriteFile(path, Make(7, "bak"));
			File.Move(path, path + ".bak");
			// A truncated main file next to a .bak stands for an interrupted write; ReadFile is
			// expected to take the .bak values and remove the .bak.
			File.WriteAllText(path, "<Con");
			Assert.Equal("bak", Config.ReadFile(path).posX);
			Assert.False(File.Exists(path + ".bak"));

			// Well-formed XML with a different root element still gives defaults.
			File.WriteAllText(path, "<other><posX>9</posX></other>");
			AssertDefaults(Config.ReadFile(path));
		}
	}

	public class PasswordEncoderTests
	{
		[Fact]
		public void EncryptDecryptRoundTripIsDeterministicAndKeyed()
		{
			byte[] enc = PasswordEncoder.Encrypt("パスワードpass1", "secretKey");
			Assert.Equal(enc, PasswordEncoder.Encrypt("パスワードpass1", "secretKey"));
			// The ciphertext length is expected to be a multiple of 8 bytes.
			Assert.Equal(0, enc.Length % 8);
			Assert.Equal("パスワードpass1", PasswordEncoder.Decrypt(enc, "secretKey"));
			Assert.Throws<CryptographicException>(() => PasswordEncoder.Decrypt(enc, "otherKey"));
		}
	}

	public class StockFileListTests
	{
		[Fact]
		public void SortGivesNamesNewestFirstFilteredBySubstring()
		{
			StockFileList list = new StockFileList();
			foreach (string n in new[] { "20260102_stock.csv", "20260105_stock.csv", "20260103_memo.txt", "20260104_stock.csv" })
				list.Add("stocks", n);

			// Names sort descending, so the leading date puts the newest first, and an empty
			// filter keeps every name.
			Assert.Equal(new[] { "20260105_stock.csv", "20260104_stock.csv", "20260103_memo.txt", "20260102_stock.csv" }, list.Sort(""));
			Assert.Equal(new[] { "20260105_stock.csv", "20260104_stock.csv", "20260102_stock.csv" }, list.Sort("stock"));
			list.Clear();
			Assert.Empty(list.Sort(""));
		}
	}

	public class StockItemTests
	{
		[Fact]
		public void MemberwiseCloneCopiesValuesAndSharesPast()
		{
			StockItem si = new StockItem();
			si.sCode = "7203";
			si.curPrice = 2500;
			si.past.Add(new StockRate());

			StockItem copy = si.memberwiseClone();
			Assert.Equal("7203", copy.sCode);
			Assert.Equal(2500, copy.curPrice);
			copy.sCode = "6758";
			copy.curPrice = 1;
			Assert.Equal("7203", si.sCode);
			Assert.Equal(2500, si.curPrice);
			// past is the same list object in both, so reference fields are shared, not copied.
			Assert.Same(si.past, copy.past);
		}
	}
}
