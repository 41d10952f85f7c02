/*
 * Extension methods that turn any value into JSON text and back using the default System.Text.Json
 * settings.
 */
using System.Text.Json;

namespace DaysUntilCommon {
	public static class JSONExtensions {
		public static string ToJSON<T>(this T value) {
			return JsonSerializer.Serialize(value);
		}

		public static T FromJSON<T>(this string json) {
			return JsonSerializer.Deserialize<T>(json);
		}
	}
}
