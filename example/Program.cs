/*
 * Drives the library from the command line: it loads the settings XML, replaces the window
 * position with the X,Y,W,H argument and saves the settings back, round-trips the password through
 * encryption, and then prints the stock folder's file names sorted and filtered.
 */
using System;
using System.IO;

namespace TechnicalAnalysis
{
	// 使い方: Example.exe SETTINGS_XML X,Y,W,H PASSWORD STOCK_FOLDER [FILTER]
	class Program
	{
		const string exampleKey = "ExampleKey";

		static void Main(string[] args)
		{
			// 設定ファイル
			Config cfg = Config.ReadFile(args[0]);
			Console.WriteLine("version={0} pos={1},{2},{3},{4}", cfg.version, cfg.posX, cfg.posY, cfg.posW, cfg.posH);
			// Fewer than four comma-separated parts makes the indexing below throw.
			string[] pos = args[1].Split(',');
			cfg.posX = pos[0];
			cfg.posY = pos[1];
			cfg.posW = pos[2];
			cfg.posH = pos[3];
			Console.WriteLine("WriteFile: {0}", Config.WriteFile(args[0], cfg));

			// パスワード
			byte[] enc = PasswordEncoder.Encrypt(args[2], exampleKey);
			Console.WriteLine("Encrypt: {0}", Convert.ToBase64String(enc));
			Console.WriteLine("Decrypt: {0}", PasswordEncoder.Decrypt(enc, exampleKey));

			// 銘柄ファイル
			StockFileList list = new StockFileList();
			foreach (string f in Directory.GetFiles(args[3]))
				list.Add(args[3], Path.GetFileName(f));
			foreach (string name in list.Sort(args.Length > 4 ? args[4] : ""))
				Console.WriteLine(name);
		}
	}
}
