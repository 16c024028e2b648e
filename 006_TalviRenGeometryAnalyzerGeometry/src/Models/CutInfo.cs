/*
 * Declares CutInfo, a public class with no members or behavior.
 */
namespace TalviRen.GeometryAnalyzer.Models;

public class CutInfo
{
}
