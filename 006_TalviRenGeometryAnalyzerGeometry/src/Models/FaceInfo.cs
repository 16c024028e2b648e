/*
 * Declares FaceInfo, a public class with no members or behavior.
 */
namespace TalviRen.GeometryAnalyzer.Models;

public class FaceInfo
{
}
