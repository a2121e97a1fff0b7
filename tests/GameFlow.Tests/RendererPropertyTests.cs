// Tests of the Get*/Set*Property actions for renderers, meshes, sprites, materials, skyboxes, text
// meshes and the global render settings: a Set action writes into the stand-in component, a Get
// action reads it back into a Variable.
using GameFlow;
using UnityEngine;
using UnityEngine.Rendering;
using Xunit;

namespace GameFlow.Tests
{
    public class RendererPropertyTests : Scene
    {
        [Fact]
        public void SpriteRendererPropertiesAreSetAndReadBack()
        {
            SpriteRenderer r = go.AddComponent<SpriteRenderer>();
            Sprite sprite = new Sprite();
            Color red = new Color(1, 0, 0, 1);
            Run<SetSpriteRendererProperty>("_target", r, "_property", SetSpriteRendererProperty.Property.Color, "_colorValue", red);
            Run<SetSpriteRendererProperty>("_target", r, "_property", SetSpriteRendererProperty.Property.Sprite, "_valueVar", Var(sprite));
            Run<SetSpriteRendererProperty>("_target", r, "_property", SetSpriteRendererProperty.Property.ShadowCastingMode, "_valueVar", Var(ShadowCastingMode.TwoSided));
            Run<SetSpriteRendererProperty>("_target", r, "_property", SetSpriteRendererProperty.Property.SortingOrder, "_sortingOrderValue", 2);
            Assert.Equal(red, RunForOutput<GetSpriteRendererProperty>("_source", r, "_property", GetSpriteRendererProperty.Property.Color, "_output", Var()));
            Assert.Same(sprite, RunForOutput<GetSpriteRendererProperty>("_source", r, "_property", GetSpriteRendererProperty.Property.Sprite, "_output", Var()));
            Assert.Equal(ShadowCastingMode.TwoSided, RunForOutput<GetSpriteRendererProperty>("_source", r, "_property", GetSpriteRendererProperty.Property.ShadowCastingMode, "_output", Var()));
            Assert.Equal(2, RunForOutput<GetSpriteRendererProperty>("_source", r, "_property", GetSpriteRendererProperty.Property.SortingOrder, "_output", Var()));
        }

        [Fact]
        public void SetSpriteRendererPropertyClearsTheSpriteWhenTheValueIsNotASprite()
        {
            SpriteRenderer r = go.AddComponent<SpriteRenderer>();
            r.sprite = new Sprite();
            Run<SetSpriteRendererProperty>("_target", r, "_property", SetSpriteRendererProperty.Property.Sprite, "_valueVar", Var(new Texture()));
            Assert.Null(r.sprite);
        }

        [Fact]
        public void GetSpriteRendererPropertyFindsTheRendererOnAGameObjectAndSkipsOtherwise()
        {
            SpriteRenderer r = go.AddComponent<SpriteRenderer>();
            r.sortingLayerName = "Front";
            Assert.Equal("Front", RunForOutput<GetSpriteRendererProperty>("_sourceVar", Var(go), "_property", GetSpriteRendererProperty.Property.SortingLayerName, "_output", Var()));
            GameObject empty = new GameObject("Empty");
            Assert.Equal(7, RunForOutput<GetSpriteRendererProperty>("_sourceVar", Var(empty), "_property", GetSpriteRendererProperty.Property.SortingLayerName, "_output", Var(7)));
        }

        [Fact]
        public void GetMeshRendererPropertyReadsStreamsAndAnOwnMaterialCopy()
        {
            MeshRenderer r = go.AddComponent<MeshRenderer>();
            Mesh streams = new Mesh();
            Material shared = new Material { name = "Stone" };
            r.additionalVertexStreams = streams;
            r.sharedMaterial = shared;
            Assert.Same(streams, RunForOutput<GetMeshRendererProperty>("_source", r, "_property", GetMeshRendererProperty.Property.AdditionalVertexStreams, "_output", Var()));
            Material own = (Material)RunForOutput<GetMeshRendererProperty>("_source", r, "_property", GetMeshRendererProperty.Property.Material, "_output", Var());
            Assert.NotSame(shared, own);
            Assert.Equal("Stone", own.name);
            Assert.Same(own, RunForOutput<GetMeshRendererProperty>("_source", r, "_property", GetMeshRendererProperty.Property.SharedMaterial, "_output", Var()));
        }

        [Fact]
        public void GetMeshFilterPropertyReadsTheSharedMeshOrAnOwnCopy()
        {
            MeshFilter f = go.AddComponent<MeshFilter>();
            Mesh shared = new Mesh { name = "Cube" };
            f.sharedMesh = shared;
            Assert.Same(shared, RunForOutput<GetMeshFilterProperty>("_source", f, "_property", GetMeshFilterProperty.Property.SharedMesh, "_output", Var()));
            Mesh own = (Mesh)RunForOutput<GetMeshFilterProperty>("_source", f, "_property", GetMeshFilterProperty.Property.Mesh, "_output", Var());
            Assert.NotSame(shared, own);
            Assert.Same(own, f.sharedMesh);
        }

        [Fact]
        public void GetRenderPropertyReadsTheGlobalSettings()
        {
            Material sky = new Material();
            RenderSettings.fog = true;
            RenderSettings.fogMode = FogMode.Linear;
            RenderSettings.skybox = sky;
            Variable fog = Var();
            Assert.Equal(true, RunForOutput<GetRenderProperty>("_property", GetRenderProperty.Property.Fog, "_output", fog));
            Assert.Equal(DataType.Toggle, fog.dataType);
            Assert.Equal(FogMode.Linear, RunForOutput<GetRenderProperty>("_property", GetRenderProperty.Property.FogMode, "_output", Var()));
            Assert.Same(sky, RunForOutput<GetRenderProperty>("_property", GetRenderProperty.Property.Skybox, "_output", Var()));
            RenderSettings.skybox = null;
            RenderSettings.fog = false;
            RenderSettings.fogMode = FogMode.ExponentialSquared;
        }

        [Fact]
        public void GetSpritePropertyReadsSizeAndBorder()
        {
            Sprite s = new Sprite { rect = new Rect(0, 0, 200, 100), pivot = new Vector2(100, 50), border = new Vector4(1, 2, 3, 4) };
            Bounds b = (Bounds)RunForOutput<GetSpriteProperty>("_source", s, "_property", GetSpriteProperty.Property.Bounds, "_output", Var());
            Assert.Equal(new Vector3(2, 1, 0), b.size);
            Assert.Equal(100f, RunForOutput<GetSpriteProperty>("_sourceVar", Var(s), "_property", GetSpriteProperty.Property.PixelsPerUnit, "_output", Var()));
            Assert.Equal(new Vector4(1, 2, 3, 4), RunForOutput<GetSpriteProperty>("_source", s, "_property", GetSpriteProperty.Property.Border, "_output", Var()));
        }

        [Fact]
        public void SkyboxMaterialIsSetAndReadBack()
        {
            Skybox sky = go.AddComponent<Skybox>();
            Material m = new Material();
            Run<SetSkyboxProperty>("_target", sky, "_valueVar", Var(m));
            Assert.Same(m, sky.material);
            Assert.Same(m, RunForOutput<GetSkyboxProperty>("_source", sky, "_output", Var()));
            Run<SetSkyboxProperty>("_target", sky, "_valueVar", Var(new Texture()));
            Assert.Null(sky.material);
        }

        [Fact]
        public void GetTextMeshPropertyReadsTextAndSize()
        {
            TextMesh t = go.AddComponent<TextMesh>();
            t.text = "Score";
            t.fontSize = 24;
            Program program = NewProgram();
            GetTextMeshProperty get = Add<GetTextMeshProperty>(program);
            Variable output = Var();
            Set(Set(get, "_source", t), "_output", output);
            Play(program);
            Assert.Equal("Score", output.GetValue());
            Assert.Equal(24, RunForOutput<GetTextMeshProperty>("_source", t, "_property", GetTextMeshProperty.Property.FontSize, "_output", Var()));
        }

        [Fact]
        public void GetMaterialPropertyReadsFixedAndNamedValues()
        {
            Texture tex = new Texture();
            Material m = new Material { color = new Color(0, 1, 0, 1), mainTexture = tex, renderQueue = 3000 };
            Assert.Equal(new Color(0, 1, 0, 1), RunForOutput<GetMaterialProperty>("_source", m, "_property", GetMaterialProperty.Property.Color, "_output", Var()));
            Assert.Equal(3000, RunForOutput<GetMaterialProperty>("_sourceVar", Var(m), "_property", GetMaterialProperty.Property.RenderQueue, "_output", Var()));
            Assert.Equal(new Color(0, 1, 0, 1), RunForOutput<GetMaterialProperty>("_source", m, "_property", GetMaterialProperty.Property.NamedColor, "_propertyName", "_Color", "_output", Var()));
            Assert.Same(tex, RunForOutput<GetMaterialProperty>("_source", m, "_property", GetMaterialProperty.Property.NamedTexture, "_textureNameVar", Var("_MainTex"), "_output", Var()));
            m.tags["RenderType"] = "Opaque";
            Assert.Equal("Opaque", RunForOutput<GetMaterialProperty>("_source", m, "_property", GetMaterialProperty.Property.NamedTag, "_propertyName", "RenderType", "_output", Var()));
        }

        [Fact]
        public void GetMaterialPropertyLeavesTheOutputForAMissingOrEmptyName()
        {
            Material m = new Material { color = new Color(0, 1, 0, 1) };
            Assert.Equal(5, RunForOutput<GetMaterialProperty>("_source", m, "_property", GetMaterialProperty.Property.NamedColor, "_propertyName", "_Tint", "_output", Var(5)));
            Assert.Equal(5, RunForOutput<GetMaterialProperty>("_source", m, "_property", GetMaterialProperty.Property.NamedFloat, "_propertyName", "", "_output", Var(5)));
            Assert.Equal(5, RunForOutput<GetMaterialProperty>("_source", m, "_property", GetMaterialProperty.Property.NamedTextureScale, "_textureName", "_BumpMap", "_output", Var(5)));
        }

        [Fact]
        public void SkinnedMeshRendererPropertiesAreSetAndReadBack()
        {
            SkinnedMeshRenderer r = go.AddComponent<SkinnedMeshRenderer>();
            Transform bone = new GameObject("Hip").transform;
            Run<SetSkinnedMeshRendererProperty>("_target", r, "_property", SetSkinnedMeshRendererProperty.Property.Quality, "_valueVar", Var(SkinQuality.Bone2));
            Run<SetSkinnedMeshRendererProperty>("_target", r, "_property", SetSkinnedMeshRendererProperty.Property.RootBone, "_valueVar", Var(bone.gameObject));
            Run<SetSkinnedMeshRendererProperty>("_target", r, "_enabledValue", false);
            Assert.False(r.enabled);
            Assert.Equal(SkinQuality.Bone2, RunForOutput<GetSkinnedMeshRendererProperty>("_source", r, "_property", GetSkinnedMeshRendererProperty.Property.Quality, "_output", Var()));
            Assert.Same(bone, RunForOutput<GetSkinnedMeshRendererProperty>("_source", r, "_property", GetSkinnedMeshRendererProperty.Property.RootBone, "_output", Var()));
            r.lightProbeUsage = UnityEngine.Rendering.LightProbeUsage.Off;
            Assert.Equal(UnityEngine.Rendering.LightProbeUsage.Off, RunForOutput<GetSkinnedMeshRendererProperty>("_source", r, "_property", GetSkinnedMeshRendererProperty.Property.LightProbeUsage, "_output", Var()));
        }

        [Fact]
        public void GetLineRendererPropertyReadsSpaceAndSorting()
        {
            LineRenderer r = go.AddComponent<LineRenderer>();
            r.useWorldSpace = false;
            r.sortingOrder = 3;
            Assert.Equal(false, RunForOutput<GetLineRendererProperty>("_source", r, "_property", GetLineRendererProperty.Property.UseWorldSpace, "_output", Var()));
            Assert.Equal(3, RunForOutput<GetLineRendererProperty>("_source", r, "_property", GetLineRendererProperty.Property.SortingOrder, "_output", Var()));
        }
    }
}
