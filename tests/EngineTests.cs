/*
 * Calls the ANPRDLL bindings directly against the engine. Before each test the constructor runs
 * Init and makes a lane of its own. Results are checked as return codes, and the string getters
 * and CharArraytoString turn the engine's text into strings. WithoutTessdata, which the form tests
 * also use, makes initialisation fail so the not-initialised paths can be reached.
 */
using System;
using System.IO;
using anpr_vs_i;
using Xunit;

/// <summary>The bindings' calls and their string wrappers, against the engine.</summary>
public class EngineTests
{
    readonly IntPtr lane;
    /// <summary>
    /// A handle passed where a lane is expected, which the engine must refuse.
    /// </summary>
    static readonly IntPtr unknownLane = new IntPtr(8);

    /// <summary>
    /// xUnit makes a new instance for each test, so Init runs again before every test and must
    /// succeed even after another test's Init has failed.
    /// </summary>
    public EngineTests()
    {
        Assert.Equal(ANPRDLL.ANPR_VS_RESULT_SUCCESS, ANPRDLL.ANPR_VS_Init());
        Assert.Equal(ANPRDLL.ANPR_VS_RESULT_SUCCESS, ANPRDLL.ANPR_VS_CreateLane(ref lane));
    }

    [Fact]
    public void GetLastErrorStringTellsWhyARecognitionFailed()
    {
        var rr = new ANPR_VS_RecognationResult();
        Assert.True(ANPRDLL.ANPR_VS_RecognizeImage(lane, Images.NotAnImage, ref rr) < 0);
        Assert.Contains(Images.NotAnImage, ANPRDLL.ANPR_VS_GetLastErrorString());
    }

    [Fact]
    public void GetCountryReturnsTheCountrySetAndRecognitionCarriesIt()
    {
        Assert.Equal(ANPRDLL.ANPR_VS_RESULT_SUCCESS, ANPRDLL.ANPR_VS_SetCountry(lane, "DEU"));
        Assert.Equal("DEU", ANPRDLL.ANPR_VS_GetCountry(lane));
        var rr = new ANPR_VS_RecognationResult();
        Assert.Equal(ANPRDLL.ANPR_VS_RESULT_SUCCESS, ANPRDLL.ANPR_VS_RecognizeImage(lane, Images.Plate, ref rr));
        Assert.Equal("DEU", AnprUtils.CharArraytoString(rr.CountryShortName));
        Assert.Equal(DateTime.UtcNow.Year, rr.RecognationUTCTime.wYear);
    }

    [Fact]
    public void LanesAreNamedInTheOrderTheyWereMade()
    {
        IntPtr next = IntPtr.Zero;
        ANPRDLL.ANPR_VS_CreateLane(ref next);
        // The number after "Lane " is parsed, so if this lane is "Lane 3" the next one must be
        // "Lane 4".
        int number = int.Parse(ANPRDLL.ANPR_VS_GetLaneName(lane).Substring("Lane ".Length));
        Assert.Equal("Lane " + (number + 1), ANPRDLL.ANPR_VS_GetLaneName(next));
    }

    [Fact]
    public void AnUnknownLaneIsRefused()
    {
        Assert.Equal("", ANPRDLL.ANPR_VS_GetCountry(unknownLane));
        Assert.Equal("", ANPRDLL.ANPR_VS_GetLaneName(unknownLane));
        // One known and one unknown lane in the same array, with a count of 2, are enough for the
        // call to return the unknown-lane code.
        Assert.Equal(ANPRDLL.ANPR_VS_ANPR_SDK_UNKNOWN_LANE_PTR,
            ANPRDLL.ANPR_VS_ShowANPRSDKSettingsDialog(new[] { lane, unknownLane }, 2));
    }

    [Fact]
    public void ALowConfidenceReadingCountsOnlyWhenTheLaneAllowsIt()
    {
        var rr = new ANPR_VS_RecognationResult();
        Assert.Equal(ANPRDLL.ANPR_VS_RESULT_FALSE, ANPRDLL.ANPR_VS_RecognizeImage(lane, Images.SmallPlate, ref rr));
        // The same result struct is reused. Allowing low confidence must turn the small plate's
        // RESULT_FALSE into a success that carries its text.
        ANPRDLL.ANPR_VS_SetAllowLowConfidence(lane, 1);
        Assert.Equal(ANPRDLL.ANPR_VS_RESULT_SUCCESS, ANPRDLL.ANPR_VS_RecognizeImage(lane, Images.SmallPlate, ref rr));
        Assert.Equal("AB123CD", AnprUtils.CharArraytoString(rr.PlateNumber));
    }

    /// <summary>Runs act with TESSDATA_PREFIX at an empty folder, where the recognizer cannot start.</summary>
    internal static void WithoutTessdata(Action act)
    {
        string tessdata = Environment.GetEnvironmentVariable("TESSDATA_PREFIX");
        // CreateDirectory returns the folder even when it already exists, so repeated runs share
        // one empty folder.
        Environment.SetEnvironmentVariable("TESSDATA_PREFIX",
            Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "anpr-tests-no-tessdata")).FullName);
        try
        {
            act();
        }
        finally
        {
            // The variable is restored even when act throws, and a saved null removes it again.
            Environment.SetEnvironmentVariable("TESSDATA_PREFIX", tessdata);
        }
    }

    [Fact]
    public void AFailedInitLeavesTheEngineStopped()
    {
        WithoutTessdata(() =>
        {
            Assert.Equal(ANPRDLL.ANPR_VS_ANPR_SDK_CREATING_ERROR, ANPRDLL.ANPR_VS_Init());
            Assert.NotEqual("", ANPRDLL.ANPR_VS_GetLastErrorString());
            IntPtr next = IntPtr.Zero;
            // The lane field still holds the handle the constructor made, yet calls on it must
            // report that the engine is not initialised.
            Assert.Equal(ANPRDLL.ANPR_VS_SDK_NOT_INITIALIZED, ANPRDLL.ANPR_VS_CreateLane(ref next));
            Assert.Equal(ANPRDLL.ANPR_VS_SDK_NOT_INITIALIZED, ANPRDLL.ANPR_VS_SetAllowLowConfidence(lane, 1));
        });
    }
}
