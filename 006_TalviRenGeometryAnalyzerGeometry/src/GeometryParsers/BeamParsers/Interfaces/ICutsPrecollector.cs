/*
 * Contract that produces a CutInfo list from a parsed element and a FaceInfo list.
 */
using TalviRen.GeometryAnalyzer.Models;

namespace TalviRen.GeometryAnalyzer.GeometryParsers.BeamParsers.Interfaces;

public interface ICutsPrecollector
{
    List<CutInfo> CollectPossibleCuts(IParsedElement parsedElement, List<FaceInfo> allFacesCur);
}
