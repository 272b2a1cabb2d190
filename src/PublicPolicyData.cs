/*
 * Holds one policy's description, its PM and public impact values, and longer explanatory text.
 * The three subclasses set the same placeholder values in their constructors and differ only in
 * type.
 */
using UnityEngine;

public class PublicPolicyData : MonoBehaviour{

	public string policyDescription;
	public float impactOnPM, impactOnPublic;
	public string tellMoreText;

}

public class PublicPolicyHighImpact : PublicPolicyData{

	public PublicPolicyHighImpact() : base(){
		policyDescription = "DEFAULT TEXT";
		impactOnPM = 0.0f;
		impactOnPublic = 0.0f;
		tellMoreText = "TELL ME MORE DEFAULT";
	}
}

public class PublicPolicLowImpact : PublicPolicyData{
	
	public PublicPolicLowImpact() : base(){
		policyDescription = "DEFAULT TEXT";
		impactOnPM = 0.0f;
		impactOnPublic = 0.0f;
		tellMoreText = "TELL ME MORE DEFAULT";
	}
}

public class PublicPolicyRandomImpact : PublicPolicyData{
	
	public PublicPolicyRandomImpact() : base(){
		policyDescription = "DEFAULT TEXT";
		impactOnPM = 0.0f;
		impactOnPublic = 0.0f;
		tellMoreText = "TELL ME MORE DEFAULT";
	}
}
