/*
 * Implements ICutsPrecollector without examining geometry: CollectPossibleCuts ignores both
 * arguments and returns the Cuts list, empty unless assigned.
 */
using System.Collections.Generic;
using SolbeTix.GeometryAnalyzer.GeometryParsers.BeamParsers.Interfaces;
using SolbeTix.GeometryAnalyzer.Models;

namespace SolbeTix.GeometryAnalyzer.GeometryParsers.CutParsing.Cuts;

public class CutsPrecollectorEmpty : ICutsPrecollector
{
    public List<CutInfo> Cuts { get; set; } = new List<CutInfo>();

    public List<CutInfo> CollectPossibleCuts(IParsedElement parsedElement, List<FaceInfo> allFacesCur)
    {
        // Returns the stored instance itself, so callers that modify the result also change Cuts.
        return this.Cuts;
    }
}
