/*
 * Satisfies the cut precollector contract without any geometry analysis.
 */
using TalviRen.GeometryAnalyzer.GeometryParsers.BeamParsers.Interfaces;
using TalviRen.GeometryAnalyzer.Models;

namespace TalviRen.GeometryAnalyzer.GeometryParsers.CutParsing.Cuts;

public class CutsPrecollectorEmpty : ICutsPrecollector
{
    public List<CutInfo> Cuts { get; set; } = [];

    public List<CutInfo> CollectPossibleCuts(IParsedElement parsedElement, List<FaceInfo> allFacesCur)
    {
        // Arguments are ignored; each call returns the same Cuts list object, empty unless
        // assigned.
        return Cuts;
    }
}
