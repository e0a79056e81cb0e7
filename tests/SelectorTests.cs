using System.Linq;
using UnityEditor;
using UnityEngine;
using Xunit;

public class SelectorTests : SceneTest
{
    T Condition<T>(string selector) where T : SelectorCondition
    {
        Load(1);
        Find(selector).GetComponent<GameObjectSelector>().Select();
        return Find(selector).GetComponent<T>();
    }

    static string[] Results(SelectorCondition condition)
    {
        return condition.targetSelector.results.Select(result => result.name).OrderBy(name => name).ToArray();
    }

    static void Select(params string[] names)
    {
        Selection.objects = names.Select(Resources.Load).ToArray();
    }

    [Fact]
    public void NameConditionCullsByParentExceptAndExpectWords()
    {
        SelectorNameCondition condition = Condition<SelectorNameCondition>("NameSelector");
        Assert.Equal(new[] { "Arrow", "Bush_A", "Rock_A", "Rock_B" }, Results(condition));
        condition.parentKeyWords.Add("Quarry");
        Selection.objects = new Object[] { Find("Rock_B") };
        condition.AddNameToExceptList();
        ((SelectorCondition)condition).CullResult();
        Assert.Equal(new[] { "Arrow", "Rock_A" }, Results(condition));
        Selection.objects = new Object[] { Find("Rock_A") };
        condition.AddNameToExpectList();
        Object.Destroy(Find("Rock_A"));
        condition.CullResult();
        Assert.Empty(Results(condition));
    }

    [Fact]
    public void RendererConditionCullsByMaterialAndTexture()
    {
        SelectorRendererCondition condition = Condition<SelectorRendererCondition>("RendererSelector");
        Select("Grass");
        condition.AddMaterialToExceptList();
        condition.CullResult();
        Assert.Equal(new[] { "Arrow", "Rock_A", "Rock_B" }, Results(condition));
        Select("RockTexture");
        condition.AddTextureToExpectList();
        condition.CullResult();
        Assert.Equal(new[] { "Rock_A", "Rock_B" }, Results(condition));
        Select("Rock");
        condition.AddMaterialToExpectList();
        condition.AddTextureToExceptList();
        condition.CullResult();
        Assert.Equal(new[] { "Rock_A", "Rock_B" }, Results(condition));
    }

    [Fact]
    public void TagAndLayerConditionCullsByTagsAndLayers()
    {
        SelectorTagAndLayerCondition condition = Condition<SelectorTagAndLayerCondition>("TagAndLayerSelector");
        condition.exceptTags.Add("Plant");
        ((SelectorCondition)condition).CullResult();
        Assert.Equal(new[] { "Arrow", "Rock_A", "Rock_B" }, Results(condition));
        condition.expectLayers = 1 << 8 | 1 << 9;
        condition.CullResult();
        Assert.Equal(new[] { "Rock_A", "Rock_B" }, Results(condition));
        condition.exceptLayers = 1 << 9;
        condition.expectTags.Add("Stone");
        condition.CullResult();
        Assert.Equal(new[] { "Rock_A" }, Results(condition));
    }

    [Fact]
    public void TextConditionCullsByFont()
    {
        SelectorTextCondition condition = Condition<SelectorTextCondition>("TextSelector");
        Assert.Contains("Info", Results(condition));
        Select("Arial", "Bold");
        condition.AddToExpectSpriteList();
        ((SelectorCondition)condition).CullResult();
        Assert.Equal(new[] { "Label_A", "Label_B" }, Results(condition));
        Select("Bold");
        condition.AddToExceptSpriteList();
        condition.CullResult();
        Assert.Equal(new[] { "Label_A" }, Results(condition));
    }

    [Fact]
    public void TransformConditionKeepsWhatCompares()
    {
        SelectorTransformCondition condition = Condition<SelectorTransformCondition>("TransformSelector");
        condition.flag = -1;
        condition.targetValue = 2;
        condition.CullTranformLocalPositionX();
        Assert.Equal(new[] { "Arrow", "Bush_A", "Rock_A" }, Results(condition));
        condition.flag = 0;
        condition.targetValue = 90;
        Find("Field").transform.rotation = Quaternion.Euler(0, 45, 0);
        condition.CullTranformLocalRotationY();
        Assert.Equal(new[] { "Bush_A" }, Results(condition));
        condition.flag = 1;
        condition.targetValue = 1;
        condition.CullTranformLocalScaleZ();
        Assert.Empty(Results(condition));
    }
}
