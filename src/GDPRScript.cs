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
                    // Exact substring match on the raw JSON text. Any other successful response
                    // counts as not applicable.
                    if (request.downloadHandler.text.Contains("\"country_code2\":\"EU\""))
                    {
                        isApplicable = State.True;
                    } else {
                        isApplicable = State.False;
                    }
                }
                break;
            }
        }
    }
}
