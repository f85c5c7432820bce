/*
 * Enforces a usage limit with a plain-text counter file and falls back to a key check once the
 * limit is passed. The key is split at its last slash, and its trailing part must equal a product
 * computed from the body.
 */
using System;
using System.IO;
using System.Text;

internal static class TrialLimiter
{
	/// <summary>
	/// Each call adds one to the stored count. Once the count would exceed limit, the file is no
	/// longer rewritten, so it stays at limit and every later call checks the key.
	/// </summary>
	public static bool IncrementCounter(string key, string counterPath, int limit, out string message)
	{
		int count = 0; bool allowed = true; message = string.Empty;

		try
		{	
			if(File.Exists(counterPath)) { using(StreamReader reader = new System.IO.StreamReader(counterPath)) { count = Convert.ToInt32(reader.ReadToEnd().Trim()); reader.Close(); } }

			count++;

			if(count <= limit) { using(StreamWriter writer = new StreamWriter(counterPath, false)) { writer.Write(count.ToString()); writer.Flush(); writer.Close(); } }
			else { if(!ValidateKey(key)) { message = ResourceStrings.GetString(1973701284); allowed = false; } }
		}
		catch { }

		return allowed;
	}

	public static bool ValidateKey(string key)
	{
		bool valid = false;

		if(string.IsNullOrEmpty(key)) return valid;

		string checksum = string.Empty; string body = string.Empty;

		// Scans from the end, collecting characters into checksum until the last slash. Everything
		// before that slash is the body.
		for(int i = (key.Length - 1); i >= 0; i--)
		{
			if(key[i] == '/') { body = key.Substring(0, i); break; }
			checksum = key[i].ToString() + checksum;
		}

		if(string.IsNullOrEmpty(checksum) || string.IsNullOrEmpty(body)) return valid;

		int sum = 0; string text = body; for(int j = 0; j < text.Length; j++) { sum += text[j]; }
		// Adds the character codes of the sum's decimal digits, not their digit values. For
		// example, a sum of 131 gives 49+51+49=149.
		int digitSum = 0; text = sum.ToString(); for(int k = 0; k < text.Length; k++) { digitSum += text[k]; }
		// Compared as decimal text with no trimming, so checksum must match exactly.
		int product = (sum * digitSum); if(product.ToString() == checksum) { valid = true; }

		return valid;
	}
}
