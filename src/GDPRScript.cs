using UnityEngine;
using System.Collections;
using UnityEngine.Networking;

public class GDPRScript
{
    /// <summary>
    /// Null means no answer yet, and it stays Null if the request fails.
    /// </summary>
    public enum State {
        Null,
        True,
        False
    }

    public static State isApplicable;

    /// <summary>
    /// The address that tells the country of the caller.
    /// </summary>
    public static string apiUrl = "https://api.ipgeolocation.io/ipgeo?apiKey=YOUR_API_KEY";

    /// <summary>
    /// The two-letter codes of the European Union's member countries.
    /// </summary>
    private static readonly string[] euCountryCodes = {
        "AT", "BE", "BG", "HR", "CY", "CZ", "DK", "EE", "FI", "FR", "DE", "GR", "HU", "IE",
        "IT", "LV", "LT", "LU", "MT", "NL", "PL", "PT", "RO", "SK", "SI", "ES", "SE"
    };

    public static IEnumerator GetGDPRApplicable()
    {
        UnityWebRequest request = UnityWebRequest.Get(apiUrl);
        // The yield waits for completion, so the loop below ends on its first pass.
        yield return request.SendWebRequest();

        while (true) {
            if (request.isDone) {
                if (request.isNetworkError || request.isHttpError) {
                    Debug.Log(request.error);
                } else {
                    // Exact substring match on the raw JSON text for each member country's code.
                    // Any other successful response counts as not applicable.
                    if (System.Array.Exists(euCountryCodes, code => request.downloadHandler.text.Contains("\"country_code2\":\"" + code + "\"")))
                    {
                        isApplicable = State.True;
                    } else {
                        isApplicable = State.False;
                    }
                }
                break;
            }
        }
        request.Dispose();
    }
}
