/*
 * Holds one personal decision's text, impact multiplier and longer explanation. The three
 * subclasses only set the same defaults, and ParseXML's random-pick methods overwrite all three
 * fields from the decisions XML.
 */
using UnityEngine;

public class PersonalDecisionData : MonoBehaviour 
{
    public string decisionDescription;
    /// <summary>
    /// Defaults to 1.0 in every subclass; ParseXML fills it from the decision's second XML child,
    /// parsed in the invariant culture.
    /// </summary>
    public float impactMultiplierIndex;
    public string tellMoreText;
}

public class PersonalDecisionPositiveImpact : PersonalDecisionData
{
    public PersonalDecisionPositiveImpact()
    {
        decisionDescription = "Default Text";
        impactMultiplierIndex = 1.0f;
        tellMoreText = "TELL ME MORE DEFAULT";
    }
}

public class PersonalDecisionNegativeImpact : PersonalDecisionData
{
    public PersonalDecisionNegativeImpact()
    {
        decisionDescription = "Default Text";
        impactMultiplierIndex = 1.0f;
        tellMoreText = "TELL ME MORE DEFAULT";
    }
}

public class PersonalDecisionNoImpact : PersonalDecisionData 
{
    public PersonalDecisionNoImpact()
    {
        decisionDescription = "Default Text";
        impactMultiplierIndex = 1.0f;
        tellMoreText = "TELL ME MORE DEFAULT";
    }
}
